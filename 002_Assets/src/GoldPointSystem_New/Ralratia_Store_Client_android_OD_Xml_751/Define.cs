/*
 * Holds the store and gold-server settings as static fields, which Init fills in from the app's
 * package name. Init takes the package name's text from index 21 onward. In the matching case it
 * points PID at one of the private product-ID tables and sets port, company_code, sale_code,
 * currency, gid and a new PurchasePay list. It also resets GoldSync.isKT and may set it. The
 * six-entry arrays line up by index, so entry i of PID, inAppGold, inAppCash and PurchasePay
 * describes the same pack.
 */
using UnityEngine;

public class Define 
{
    public const string ip = "pubs3.store.example";
    public static int port = 0;

    

    public static byte sale_code = 0;
    public static byte company_code = 0;
    public const int TIMEOUT = 30000;

    public const int PlusGold = 5500;

    public static int gid = 0;
    public static string currency = string.Empty;
    /// <summary>
    /// Starts as six "0" entries; Init replaces the reference with one of the tables below, so PID
    /// shares that array and does not copy it.
    /// </summary>
    public static string[] PID = new string[]{"0","0","0","0","0","0"};

    /// <summary>
    /// Lines up by index with inAppCash and PID: index 2 pairs 5500 gold with "5500" and the third
    /// product ID.
    /// </summary>
    public static readonly int[] inAppGold = new int[]{ 1000, 3000, 5500, 12000, 39000, 75000};
    public static readonly string[] inAppCash = new string[]{"1100", "3300", "5500", "11000", "33000", "55000"};

    public static string[] PurchasePay = new string[]{"", "", "", "", ""};


    private static string[] PID_SKTFree = new string[] { "0900647507", "0900647508", "0900647509", "0900647510", "0900647511", "0900647512" };
    private static string[] PID_SKTPlus = new string[] { "0900647515", "0900647516", "0900647517", "0900647518", "0900647519", "0900647520" };

    private static string[] PID_KTFree = new string[] { "810128B00", "810128B01", "810128B02", "810128B03", "810128B04", "810128B05" };
    private static string[] PID_KTPlus = new string[] { "810128B10", "810128B11", "810128B12", "810128B13", "810128B14", "810128B15" };

    private static string[] PID_LGTFree = new string[] { "Q02D10322384", "Q02D10322385", "Q02D10322386", "Q02D10322387", "Q02D10322388", "Q02D10322389" };
    private static string[] PID_LGTPlus = new string[] { "Q02D10322390", "Q02D10322391", "Q02D10322392", "Q02D10322393", "Q02D10322394", "Q02D10322395" };

    private static string[] PID_Google = new string[] { "sdaf_1000gold", "sdaf_3000gold", "sdaf_5500gold", "sdaf_12000gold", "sdaf_39000gold", "sdaf_75000gold" };




    public static void Init()
    {
        // Every named case below sets sale_code again, so this IsPlus choice of 10 or 14 only
        // remains when the suffix matches no case.
        sale_code = UnityToAndroid.IsPlus() ? (byte)10 : (byte)14;
        // Reset first so that only the "ktfree" and "ktplus" cases leave it true, even when Init
        // runs more than once.
        GoldSync.isKT = false;
        // Substring(21) keeps everything after the first 21 characters, so a 28-character name
        // gives its last seven, such as "sktfree"; a name shorter than 21 characters makes
        // Substring throw.
        switch (UnityToAndroid.GetPackageName().Substring(21))
        {
            case "sktfree":
                PID = PID_SKTFree;
                sale_code = 14;

                port = 10114;
                company_code = 1;
                // Adding the char to an empty string turns it into a one-character string.
                currency = "" + '￦';

              

                gid = 13416;
                PurchasePay = new string[] { "1100", "3300", "5500", "11000", "33000", "55000" };

        break; 
   
            case "sktplus":
                PID = PID_SKTPlus;
                sale_code = 10;

                port = 10114;
                company_code = 1;
                currency = "" + '￦';

                

                gid = 13416;

                PurchasePay = new string[] { "1100", "3300", "5500", "11000", "33000", "55000" };
                
       break; 

            

            case "ktfree":
                PID = PID_KTFree;
                sale_code = 14;

                port = 10112;
                company_code = 2;
                currency = "" + '￦';

                

                gid = 13416;
                GoldSync.isKT = true;
                PurchasePay = new string[] { "1100", "3300", "5500", "11000", "33000", "55000" };


        break; 



            case "ktplus":
                PID = PID_KTPlus;
                sale_code = 10;

                port = 10112;
                company_code = 2;
                currency = "" + '￦';

             

                gid = 13416;
                GoldSync.isKT = true;
                PurchasePay = new string[] { "1100", "3300", "5500", "11000", "33000", "55000" };
        break;

            case "lgtfree":
                PID = PID_LGTFree;

                sale_code = 14;

                port = 10113;
                company_code = 3;
                currency = "" + '￦';

             

                gid = 13416;
                PurchasePay = new string[] { "1100", "3300", "5500", "11000", "33000", "55000" };
        break;

            case "lgtplus":
                PID = PID_LGTPlus;
                sale_code = 10;

                port = 10113;
                company_code = 3;
                currency = "" + '￦';

            

                gid = 13416;
                PurchasePay = new string[] { "1100", "3300", "5500", "11000", "33000", "55000" };
        break;

            case "glo":
                PID = PID_Google;

                sale_code = 14;

                port = 10111;
                company_code = 5;
                currency = "$";

             
                gid = 29959;

                // The "glo" case gives its six packs dollar prices, which match the "$" currency
                // set above.
                PurchasePay = new string[] { "0.99", "2.99", "4.99", "9.99", "29.99", "49.99" };
    break;
            // An unmatched suffix only logs, so PID, port, gid, currency, company_code and
            // PurchasePay keep what they held before; on a first call these are the starting
            // values above.
            default:
                Debug.Log("package name Error");
                break;
    
        }
    }



}

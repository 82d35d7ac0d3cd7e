using UnityEngine;

public delegate void EventFunction();

public enum Port
{
	IOS = 10110,
	GOOGLE = 10111,
	KT = 10112,
	LGT = 10113,
	SKT = 10114,
}

public enum ConnectState
{
	Idle, Wait, NoRcv, Success, SuccessCPI, Error, ErrorItem, ErrorGold, ErrorCPI
}

public enum StoreStatus { None, Success, NoMoney, MaxLevel, RankError}

public enum CompanyCode
{
	SKT = 1, KT = 2, LGT = 3, IOS = 4, Google_AD = 5
}

public enum SaleCode
{
	Plus = 10, Free = 14	
}

public enum GiftStatus { None, Success, Fail }

public enum CPIResultState
{
    None = 0, Success = 1, Error = 2, JSONException = 3, Default = 4
}

public enum INAPP_ERROR
{
    SKErrorUnknown = 0, SKErrorClientInvalid, SKErrorPaymentCancelled, SKErrorPaymentInvalid, SKErrorPaymentNotAllowed, MAX
}

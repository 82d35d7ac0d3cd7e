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
	Idle, Wait, NoRcv, Success, SuccessCPI, Error, ErrorItem, ErrorGold, ErrorCPI,
	// the names the menus, the store and the stage read, as the values GoldSync sets
	START = Idle, NONE = Idle, Finish = Idle, Ready = Idle,
	BUSY = Wait,
	FAIL = NoRcv,
	RETURN_OK = Success, COMPLETE = Success, SUCCESS = Success, OK = Success,
	CASH_INCREASEORDECREASE_COMPLETE = SuccessCPI,
	// MaxGoldCheck: StoreView's popup for a failed entry gold check (SendGetMaxGold sets Error; closing it leaves the store)
	RETURN_ERROR = Error, NONETWORK = Error, Stream_Error = Error, MaxGoldCheck = Error,
	ERROR = ErrorItem, Connect_Error = ErrorItem,
	MAXGOLD_SHOW_REQ = ErrorGold, MAXGOLD = ErrorGold, MaxGoldError = ErrorGold, ENDING = ErrorGold,
	CASH_INCREASEORDECREASE_ERROR = ErrorCPI,
	// set by MainMenu itself while the Plus popup shows
	PLUS_PROECESS
}

public enum StoreStatus { None, Success, NoMoney, MaxLevel, RankError,
	// the names StoreView reads, as the values ItemManager sets
	NONE = None, WAIT = Success, PAY = NoMoney, GET = MaxLevel, RANK = RankError, isShow = None }

public enum CompanyCode
{
	SKT = 1, KT = 2, LGT = 3, IOS = 4, Google_AD = 5
}

public enum SaleCode
{
	Plus = 10, Free = 14	
}

public enum GiftStatus { None, Success, Fail, START = None, RETURN_OK = Success, FAIL = Fail }

public enum CPIResultState
{
    None = 0, Success = 1, Error = 2, JSONException = 3, Default = 4,
    NONE = None, SUCCESS = Success, ERROR = Error, JSONEXCEPTION = JSONException, FAIL = Default
}

public enum INAPP_ERROR
{
    SKErrorUnknown = 0, SKErrorClientInvalid, SKErrorPaymentCancelled, SKErrorPaymentInvalid, SKErrorPaymentNotAllowed, MAX
}

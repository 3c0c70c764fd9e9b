/*
 * Purchase response codes 0 to 3, each with a DBString equal to its member name, including
 * Unknown.
 */
using MfCommon.Util;

namespace Game.Network {
	public enum IAPResponseTypes {
	    [DBString("Unknown")]
	    Unknown = 0,
	    [DBString("Success")]
	    Success = 1,
	    [DBString("InvalidReceipt")]
	    InvalidReceipt = 2,
	    [DBString("ReceiptAlreadyRedeemed")]
	    ReceiptAlreadyRedeemed = 3
	}
}

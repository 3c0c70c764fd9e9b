using MfCommon.Util;

namespace Game.Network {
	/// <summary>
	/// The validateIAP server's "result" text read as an IAPResponseTypes value; text it does not
	/// know reads as Unknown.
	/// </summary>
	public class IAPServerResponse {
		private static readonly DBEnumMap<IAPResponseTypes> ResponseTypeMap = new DBEnumMap<IAPResponseTypes>();

		public readonly IAPResponseTypes Type;

		private IAPServerResponse(IAPResponseTypes type) {
			Type = type;
		}

		public static IAPServerResponse CreateFromResponse(string result) {
			return new IAPServerResponse(ResponseTypeMap.GetEnumValue(result, IAPResponseTypes.Unknown, false));
		}
	}
}

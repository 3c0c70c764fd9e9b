namespace LocKeys {
	/// <summary>
	/// Each key is CategoryPrefix plus a suffix that repeats the constant's name, e.g.
	/// "fact_preview__fact_preview_1_answer". Each numbered sample has an answer, a norsavan_1 and
	/// a question key.
	/// </summary>
	public static class Fact_preview {
		/// <summary>
		/// Changing the prefix changes every key below, since they are all compile-time
		/// concatenations of it.
		/// </summary>
		public const string CategoryPrefix = "fact_preview__";
		public const string fact_preview_1_answer = CategoryPrefix + "fact_preview_1_answer";
		public const string fact_preview_1_norsavan_1 = CategoryPrefix + "fact_preview_1_norsavan_1";
		public const string fact_preview_1_question = CategoryPrefix + "fact_preview_1_question";
		public const string fact_preview_2_answer = CategoryPrefix + "fact_preview_2_answer";
		public const string fact_preview_2_norsavan_1 = CategoryPrefix + "fact_preview_2_norsavan_1";
		public const string fact_preview_2_question = CategoryPrefix + "fact_preview_2_question";
		public const string fact_preview_3_answer = CategoryPrefix + "fact_preview_3_answer";
		public const string fact_preview_3_norsavan_1 = CategoryPrefix + "fact_preview_3_norsavan_1";
		public const string fact_preview_3_question = CategoryPrefix + "fact_preview_3_question";
	}
}

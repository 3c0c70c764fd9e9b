/*
 * Groups string keys into static classes, one per category, and each class has a CategoryPrefix
 * constant and one const string per key. In Law_preview, Login_bonus_ui and Login_ui, each value
 * is the prefix followed by the constant's own name. For example, "login_bonus_ui__" plus collect
 * gives "login_bonus_ui__collect". The members are const, so other assemblies embed these literals
 * when they compile, and code that depends on a changed value must be rebuilt. The classes hold no
 * state and need no call order.
 */
namespace LocKeys
{
    /// <summary>
    /// Holds keys for three numbered sets, and each set has an answer, a norsavan_1 and a question
    /// key.
    /// </summary>
    public static class Law_preview
    {
        /// <summary>
        /// Every value in this class starts with this prefix followed by the exact member name, so
        /// a new key should follow the same form to stay consistent.
        /// </summary>
        public const string CategoryPrefix = "law_preview__";
        public const string law_preview_1_answer = "law_preview__law_preview_1_answer";
        public const string law_preview_1_norsavan_1 = "law_preview__law_preview_1_norsavan_1";
        public const string law_preview_1_question = "law_preview__law_preview_1_question";
        public const string law_preview_2_answer = "law_preview__law_preview_2_answer";
        public const string law_preview_2_norsavan_1 = "law_preview__law_preview_2_norsavan_1";
        public const string law_preview_2_question = "law_preview__law_preview_2_question";
        public const string law_preview_3_answer = "law_preview__law_preview_3_answer";
        public const string law_preview_3_norsavan_1 = "law_preview__law_preview_3_norsavan_1";
        /// <summary>
        /// The block comment that follows lists every constant name of the class in double braces,
        /// in declaration order, and leaves out CategoryPrefix.
        /// </summary>
        public const string law_preview_3_question = "law_preview__law_preview_3_question";

        /*Generated Keys
         * {{ law_preview_1_answer }} {{ law_preview_1_norsavan_1 }} {{ law_preview_1_question }} {{ law_preview_2_answer }} {{ law_preview_2_norsavan_1 }} {{ law_preview_2_question }} {{ law_preview_3_answer }} {{ law_preview_3_norsavan_1 }} {{ law_preview_3_question }}
        */
    }

    /// <summary>
    /// Each of the four values is "login_bonus_ui__" followed by the member name.
    /// </summary>
    public static class Login_bonus_ui
    {
        public const string CategoryPrefix = "login_bonus_ui__";
        public const string collect = "login_bonus_ui__collect";
        public const string get_free_coins = "login_bonus_ui__get_free_coins";
        public const string play_every_day_prompt = "login_bonus_ui__play_every_day_prompt";
        public const string watch_ad = "login_bonus_ui__watch_ad";

        /*Generated Keys
         * {{ collect }} {{ get_free_coins }} {{ play_every_day_prompt }} {{ watch_ad }}
        */
    }

    /// <summary>
    /// The names mix lower_snake and PascalCase, and each value copies the name's casing verbatim
    /// after the prefix. For example, Init maps to "login_ui__Init".
    /// </summary>
    public static class Login_ui
    {
        public const string CategoryPrefix = "login_ui__";
        public const string auth_failed = "login_ui__auth_failed";
        public const string AuthenticateFirebase = "login_ui__AuthenticateFirebase";
        public const string Completed = "login_ui__Completed";
        public const string Failed = "login_ui__Failed";
        public const string gdpr_optional_button = "login_ui__gdpr_optional_button";
        public const string gdpr_optional_promotions = "login_ui__gdpr_optional_promotions";
        public const string gdpr_optional_prompt = "login_ui__gdpr_optional_prompt";
        public const string gdpr_optional_retargeting = "login_ui__gdpr_optional_retargeting";
        public const string gdpr_popup_body_privacy = "login_ui__gdpr_popup_body_privacy";
        public const string gdpr_popup_body_tos = "login_ui__gdpr_popup_body_tos";
        public const string gdpr_popup_button = "login_ui__gdpr_popup_button";
        public const string gdpr_sharing = "login_ui__gdpr_sharing";
        public const string GetStaticDataVersion = "login_ui__GetStaticDataVersion";
        public const string Init = "login_ui__Init";
        public const string insufficient_space = "login_ui__insufficient_space";
        public const string launching_game = "login_ui__launching_game";
        /// <summary>
        /// The four numbered variants are separate constants, and nothing in this class groups them
        /// into a collection.
        /// </summary>
        public const string random_loading_1 = "login_ui__random_loading_1";
        public const string random_loading_2 = "login_ui__random_loading_2";
        public const string random_loading_3 = "login_ui__random_loading_3";
        public const string random_loading_4 = "login_ui__random_loading_4";
        public const string ReadyToEnterGame = "login_ui__ReadyToEnterGame";
        public const string SyncingStaticData = "login_ui__SyncingStaticData";
        public const string SyncJoinedGameInstance = "login_ui__SyncJoinedGameInstance";
        public const string SyncPlayerState = "login_ui__SyncPlayerState";
        /// <summary>
        /// This is the last key, and it is also the last name listed in the generated block below.
        /// </summary>
        public const string WaitForCallback = "login_ui__WaitForCallback";

        /*Generated Keys
         * {{ auth_failed }} {{ AuthenticateFirebase }} {{ Completed }} {{ Failed }} {{ gdpr_optional_button }} {{ gdpr_optional_promotions }} {{ gdpr_optional_prompt }} {{ gdpr_optional_retargeting }} {{ gdpr_popup_body_privacy }} {{ gdpr_popup_body_tos }} {{ gdpr_popup_button }} {{ gdpr_sharing }} {{ GetStaticDataVersion }} {{ Init }} {{ insufficient_space }} {{ launching_game }} {{ random_loading_1 }} {{ random_loading_2 }} {{ random_loading_3 }} {{ random_loading_4 }} {{ ReadyToEnterGame }} {{ SyncingStaticData }} {{ SyncJoinedGameInstance }} {{ SyncPlayerState }} {{ WaitForCallback }}
        */
    }

    /// <summary>
    /// This class breaks the prefix pattern. CategoryPrefix is "misc__", but none of the values
    /// below begins with it, so prefix plus name does not reproduce these values.
    /// </summary>
    public static class Misc
    {
        public const string CategoryPrefix = "misc__";
        /// <summary>
        /// The value is the bare name. For example, ask_norsavan is "ask_norsavan", not
        /// "misc__ask_norsavan".
        /// </summary>
        public const string ask_norsavan = "ask_norsavan";
        public const string copywrite_text = "copywrite_text";
        public const string norsavan = "norsavan";
        public const string general_error = "general_error";
        public const string solnolix = "solnolix";
        public const string no = "no";
        public const string off = "off";
        public const string ok = "ok";
        public const string on = "on";
        public const string play = "play";
        /// <summary>
        /// The generated block below lists all eleven names in declaration order, which matches the
        /// constants above.
        /// </summary>
        public const string yes = "yes";

        /*Generated Keys
         * {{ ask_norsavan }} {{ copywrite_text }} {{ norsavan }} {{ general_error }} {{ solnolix }} {{ no }} {{ off }} {{ ok }} {{ on }} {{ play }} {{ yes }}
        */
    }
}

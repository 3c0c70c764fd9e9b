-- Psych static data: the decks, purchases, loot lists, more-games entries and game properties.
-- The stand-in server builds the static-data database from this file.

CREATE TABLE DecksSD (Id INTEGER, RowName TEXT, Cost INTEGER, Questions INTEGER, PrimaryColor TEXT,
  SecondaryColor TEXT, QuestionColor TEXT, TextColor TEXT, AskNorsavan INTEGER, IsFree INTEGER, Hidden INTEGER,
  DeckType TEXT, ImageUrl TEXT, MinPlayers INTEGER, PreviewDeck TEXT, PreviewFor TEXT, SortOrder INTEGER);

INSERT INTO DecksSD VALUES (1, 'movie', 0, 5, '#d93a3a', '#f2c94c', '#fff4d6', '#ffffff', 1, 0, 0, 'standard', '', 2, '', '', 1);
INSERT INTO DecksSD VALUES (2, 'say', 0, 4, '#7b3fc4', '#49d3c2', '#f1e8ff', '#ffffff', 0, 0, 0, 'names_player', '', 3, '', '', 2);
INSERT INTO DecksSD VALUES (3, 'animals', 300, 4, '#3f9c4a', '#f59f2a', '#eaf7e4', '#ffffff', 1, 0, 0, 'standard', '', 2, 'animals_preview', '', 3);
INSERT INTO DecksSD VALUES (4, 'animals_preview', 0, 3, '#3f9c4a', '#f59f2a', '#eaf7e4', '#ffffff', 1, 0, 1, 'standard', '', 2, '', 'animals', 4);
INSERT INTO DecksSD VALUES (5, 'law', 500, 4, '#2b4c8c', '#c9a227', '#e6ecf8', '#ffffff', 1, 0, 0, 'standard', '', 2, '', '', 5);
INSERT INTO DecksSD VALUES (6, 'proverbs', 100, 3, '#b5651d', '#5fb3e0', '#fbefe2', '#ffffff', 1, 1, 0, 'standard', '', 2, '', '', 6);
INSERT INTO DecksSD VALUES (7, 'poetry', 300, 3, '#c2417a', '#8fd16a', '#fbe6ef', '#ffffff', 1, 0, 1, 'standard', '', 2, '', '', 7);

CREATE TABLE IapSD (Id INTEGER, AndroidProductId TEXT, RowName TEXT, Value INTEGER, LootListName TEXT,
  UsdCost INTEGER, IapDescription TEXT, SortPriority INTEGER);

INSERT INTO IapSD VALUES (1, 'com.example.psych.law', 'law', 500, 'law_deck', 199, 'The Law deck', 1);
INSERT INTO IapSD VALUES (2, 'com.example.psych.remove_ads', 'remove_ads', 0, 'remove_ads', 299, 'No more ads', 2);
INSERT INTO IapSD VALUES (3, 'com.example.psych.starter_pack', 'starter_pack', 1300, 'starter_pack', 399, 'Two decks and 500 coins', 3);
INSERT INTO IapSD VALUES (4, 'com.example.psych.animals', 'animals', 300, 'animals_deck', 99, 'The Animals deck', 4);
INSERT INTO IapSD VALUES (5, 'com.example.psych.proverbs', 'proverbs', 100, 'proverbs_deck', 0, 'The Proverbs deck', 5);
INSERT INTO IapSD VALUES (6, 'com.example.psych.poetry', 'poetry', 300, 'poetry_deck', 99, 'The Poetry deck', 6);

CREATE TABLE MoreGamesSD (Id INTEGER, RowName TEXT, SortOrder INTEGER, ImageUrl TEXT, ShowBanner INTEGER,
  AndroidUrl TEXT);

INSERT INTO MoreGamesSD VALUES (1, 'word_rush', 1, 'https://images.example/more-games/word_rush.png', 1, 'https://play.example/store/apps/details?id=com.example.wordrush');
INSERT INTO MoreGamesSD VALUES (2, 'sketch_off', 2, 'https://images.example/more-games/sketch_off.png', 0, 'https://play.example/store/apps/details?id=com.example.sketchoff');

-- LootType is "coins" or "deck"; a deck's LootName is its RowName. The remove_ads list is empty:
-- that purchase grants the ad removal itself, no loot.
CREATE TABLE LootSD (Id INTEGER, LootListName TEXT, LootType TEXT, LootName TEXT, Amount INTEGER);

INSERT INTO LootSD VALUES (1, 'normal_login_bonus', 'coins', 'coins', 50);
INSERT INTO LootSD VALUES (2, 'video_login_bonus', 'coins', 'coins', 25);
INSERT INTO LootSD VALUES (3, 'law_deck', 'deck', 'law', 1);
INSERT INTO LootSD VALUES (4, 'starter_pack', 'deck', 'law', 1);
INSERT INTO LootSD VALUES (5, 'starter_pack', 'deck', 'poetry', 1);
INSERT INTO LootSD VALUES (6, 'starter_pack', 'coins', 'coins', 500);
INSERT INTO LootSD VALUES (7, 'animals_deck', 'deck', 'animals', 1);
INSERT INTO LootSD VALUES (8, 'proverbs_deck', 'deck', 'proverbs', 1);
INSERT INTO LootSD VALUES (9, 'poetry_deck', 'deck', 'poetry', 1);

-- LoginBonusResetTimeInSeconds: seconds after midnight UTC; durations in seconds.
CREATE TABLE GamePropertiesSD (Id INTEGER, GameTimeoutInSeconds INTEGER, MinPlayersPerGame INTEGER,
  MaxPlayersPerGame INTEGER, MediumMaxRounds INTEGER, LoginBonusResetTimeInSeconds INTEGER, EnableRestartDeck INTEGER,
  RateAppPopupWaitDuration INTEGER, MinClientVersion TEXT, AppStoreUrl TEXT, InterstitialInterval INTEGER,
  LaunchThresholdForPushNotifs INTEGER, S3PhotoKey TEXT, S3PhotoSecret TEXT, S3PhotoBucket TEXT, S3PhotoPrefix TEXT,
  CloudFrontPhotoBaseURL TEXT, StartingCoins INTEGER);

INSERT INTO GamePropertiesSD VALUES (1, 10800, 2, 8, 8, 0, 1, 259200, '', 'https://play.example/store/apps/details?id=com.example.psych',
  3, 2, 'YOUR_S3_PHOTO_KEY', 'YOUR_S3_PHOTO_SECRET', 'psych-photos', '', '', 500);

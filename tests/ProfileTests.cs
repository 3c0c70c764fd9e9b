/*
 * Profile tests on the shared in-process game, each starting at home and backing out to home at
 * the end. They cover name editing and its refusals, album photos for the picture and the psych
 * face, and the stats list of psyched players. The album pick is steered by the PSYCH_PHOTO
 * environment variable. Stored reads the player's profile fields straight from the server to
 * confirm each save.
 */
using System;
using System.IO;
using System.Linq;
using Code;
using MfUnity.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("in-process game")]
public class ProfileTests
{
    readonly InProcessGame Game;

    public ProfileTests(InProcessGame game)
    {
        Game = game;
        // xUnit builds the class once per test, so every test starts from home.
        Game.StartAtHome();
    }

    ProfileSet OpenProfile()
    {
        Game.Tap<HomeSet>(h => h.OnProfileClicked());
        // Returns only once the input field is initialized, so typing acts on the loaded profile.
        Game.RunUntil(() => Game.Top is ProfileSet && ((ProfileSet)Game.Top).InputField.IsInitialized);
        return (ProfileSet)Game.Top;
    }

    string Stored(string key)
    {
        var node = Game.Server.Get(HomeSteps.Me + "/Profile/" + key);
        return node == null ? null : (string)node;
    }

    [Fact]
    public void NameIsSavedAndEmptyOrTooLongNamesAreRefused()
    {
        ProfileSet profile = OpenProfile();
        profile.InputField.Type("");
        // The empty name is refused with an error popup, which Answer dismisses.
        Game.Answer(Loc.Get("profile_ui__invalid_name_error"), true);
        profile.InputField.Type("Tessalonica13");
        // The 13-character name is expected to exceed kMaxNameLength. After both refusals, the
        // stored name and the field keep the previous value.
        Game.Answer(Loc.Get("profile_ui__name_too_long_error", ProfileSet.kMaxNameLength), true);
        Assert.Equal("Tess", Stored("Name"));
        Assert.Equal("Tess", profile.InputField.Text);

        profile.InputField.Type("Tessa");
        // The save is visible both on the server and in the psyched label formatted with the new
        // name.
        Game.RunUntil(() => Stored("Name") == "Tessa" && profile.PsychedText.text == Loc.Get("score_ui__player_psych", "Tessa"));
        // Putting the old name back leaves the shared profile as the other tests expect it.
        profile.InputField.Type("Tess");
        Game.RunUntil(() => Stored("Name") == "Tess" && Player.Profile.Name == "Tess");
        Game.Back<ProfileSet>();
        Game.Home();
    }

    [Fact]
    public void AnAlbumPhotoBecomesThePictureOrThePsychFaceAndResetClearsThePicture()
    {
        // A unique temporary name keeps runs apart; the 300×200 image is deliberately not square.
        string photo = Path.Combine(Path.GetTempPath(), "psych-photo-" + Guid.NewGuid().ToString("N") + ".png");
        File.WriteAllBytes(photo, new Texture2D(300, 200).EncodeToPNG());
        ProfileSet profile = OpenProfile();
        try
        {
            // Nothing picked: the popup closes and nothing is saved.
            Environment.SetEnvironmentVariable("PSYCH_PHOTO", null);
            profile.OnIconClicked();
            Game.Tap<PhotoOptionsPopup>(p => p.OnAlbumClicked());
            Game.RunUntil(() => Game.Top is ProfileSet);
            Assert.True(string.IsNullOrEmpty(Stored("ProfilePicture")));

            Environment.SetEnvironmentVariable("PSYCH_PHOTO", photo);
            profile.OnIconClicked();
            Game.Tap<PhotoOptionsPopup>(p => p.OnAlbumClicked());
            Game.RunUntil(() => Game.Top is ProfileSet && !string.IsNullOrEmpty(Stored("ProfilePicture")));
            string picture = Stored("ProfilePicture");
            Game.RunUntil(() => profile.Image.sprite && profile.Image.sprite.name == picture);
            // The 300×200 image comes back 300 high, so the profile picture is squared to its
            // width.
            Assert.Equal(300, profile.Image.sprite.texture.height); // made square

            profile.OnAddYourFaceClicked();
            Game.Tap<YourPsychFaceSet>(s => s.OnAddYourFaceClicked());
            Game.Tap<PhotoOptionsPopup>(p => p.OnAlbumClicked());
            Game.RunUntil(() => Game.Top is ProfileSet && !string.IsNullOrEmpty(Stored("PsychFacePicture")));
            string face = Stored("PsychFacePicture");
            Game.RunUntil(() => profile.PsychImage.sprite && profile.PsychImage.sprite.name == face);
            // The psych face keeps the original 200 height and is stored under a different name
            // than the picture.
            Assert.Equal(200, profile.PsychImage.sprite.texture.height);
            Assert.NotEqual(picture, face);

            profile.OnIconClicked();
            Game.Tap<PhotoOptionsPopup>(p => p.OnResetClicked());
            // Reset is expected to store an empty string rather than remove the field, and the
            // image drops the picked sprite.
            Game.RunUntil(() => Game.Top is ProfileSet && Stored("ProfilePicture") == "" && profile.Image.sprite.name != picture);
        }
        finally
        {
            // Clearing the variable in finally stops later album picks from finding this file.
            Environment.SetEnvironmentVariable("PSYCH_PHOTO", null);
        }
        Game.Back<ProfileSet>();
        Game.Home();
    }

    [Fact]
    public void StatsListOnlyThePlayersPsychedAndDeleteOneOrAll()
    {
        // Two psyched players have profiles; pal3 has a count of 0 and no profile.
        Game.Server.Put("Users/pal1/Profile", "{\"PlayerId\":\"pal1\",\"Name\":\"Pal\"}");
        Game.Server.Put("Users/pal2/Profile", "{\"PlayerId\":\"pal2\",\"Name\":\"Zed\"}");
        Game.Server.Put(HomeSteps.Me + "/History", "{\"TotalCorrectAnswers\":4,\"PlayersPsyched\":{\"pal1\":2,\"pal2\":1,\"pal3\":0}}");
        Game.RunUntil(() => Player.PlayerPrivateInstance.History.TotalCorrectAnswers == 4);
        OpenProfile().OnStatsClicked();
        var stats = Game.Tap<PlayerStatsSet>(s => { });
        Func<string> shown = () => string.Join(", ", stats.PsychedPlayersAnchor.GetComponentsInChildren<PlayerItem>()
            .Select(i => i.NameText.text + " " + i.ScoreText.text).OrderBy(t => t));
        // Entries are "name score" strings sorted alphabetically. pal3's zero count is left out,
        // so only two show.
        Game.RunUntil(() => shown() == "Pal +2, Zed +1");
        Assert.Equal("4", stats.TotalCorrectAnswersText.text);

        // Deleting one sets its server count to 0 rather than removing the key, and it leaves the
        // list.
        stats.PsychedPlayersAnchor.GetComponentsInChildren<PlayerItem>().First(i => i.NameText.text == "Pal").OnClicked();
        Game.RunUntil(() => shown() == "Zed +1");
        Assert.Equal(0, (long)Game.Server.Get(HomeSteps.Me + "/History/PlayersPsyched/pal1"));

        stats.OnDeleteAllClicked();
        // Delete all removes the whole PlayersPsyched node, while the total of correct answers
        // stays 4.
        Game.RunUntil(() => shown() == "" && Game.Server.Get(HomeSteps.Me + "/History/PlayersPsyched") == null);
        Assert.Equal("4", stats.TotalCorrectAnswersText.text);
        Game.Back<PlayerStatsSet>();
        Game.Back<ProfileSet>();
        Game.Home();
    }
}

/*
 * Generates short fake social posts ("tweets") and shows them when the player arrives on certain
 * screens. Update watches the current screen name. Entering the world map runs the rank-up,
 * ad-result and old-career checks in turn. Entering the tournament bracket only raises a flag, so
 * bracket posts are generated once the persistent bracket flag also allows it. Each path draws
 * authors from configuration, builds TweetInstance objects with a like count and localized text,
 * and hands them to DisplayTweets, which sorts them, sets the shared PersistentData displaying
 * flag, fills the view and saves the game state. While that flag is true, Update neither registers
 * a new screen nor generates bracket posts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.DataModelView;

using System.Text.RegularExpressions;
using LorriTra;

using TournamentMatch = LorriTra.DataModel.TournamentMatch; // pour filtrer avec UnityEngine.Object et TournamentMatch
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
using StaffInstance = LorriTra.DataModelView.StaffInstance;
using Tournament = LorriTra.DataModel.Tournament;
using GameState = LorriTra.DataModel.GameState;

/// <summary>
/// Unity component that must be in a scene to run; all of its work starts from Update.
/// </summary>
public class TwisterManager : MonoBehaviour {
    #region Inspector Members

    /// <summary>
    /// Target whose view receives the sorted tweet list through UIHelpers.SetViewValue in
    /// DisplayTweets; it is assigned in the inspector.
    /// </summary>
    [SerializeField]
    private Transform TwisterView = null;

    #endregion

    #region Private Members

    /// <summary>
    /// Last screen seen by Update. Screen-entry work runs only when the current screen differs from
    /// it, so each entry triggers once; while a message is displaying it is not updated, so a
    /// screen change is picked up on a later frame.
    /// </summary>
    private AppAnalytics.ScreenName m_PreviousScreen;
    /// <summary>
    /// Set on entering the bracket screen; bracket posts need both this and PersistentData's
    /// TournamentBracketMustDisplayTwisterMessage to be true.
    /// </summary>
    private bool m_MustUpdateTournamentBracketTweets = false;

    #endregion

    #region MonoBehaviour Functions
    
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update()
    {
        // Before a game state exists there is no screen name to compare, so nothing is done.
        if(Game.gameState==null)
        {
            return;
        }

        //Déclenchement automatique lorsque l'on passe sur un écran
        if (m_PreviousScreen != Game.gameState.screenName && !PersistentData.Instance.TwisterMessageIsDisplaying)
        {
            // Stored before the switch so that the same screen does not trigger again on the next
            // frame.
            m_PreviousScreen = Game.gameState.screenName;

            switch(Game.gameState.screenName)
            {
                // The three world-map checks run back to back in this frame, each gated by its own
                // condition.
                case LorriTra.AppAnalytics.ScreenName.WorldMap:
                    //Vérification du rang
                    WorldMapUpdate();
                    AdVideoUpdate();
                    OldCareerUpdate();
                    break;
                case LorriTra.AppAnalytics.ScreenName.TournamentBracket:
                    // Generation is deferred to the check below, which also needs the persistent
                    // bracket flag and no message on screen.
                    m_MustUpdateTournamentBracketTweets = true;
                    break;
            }
            
        }

        //Affichage des Tweets en fonction de la position dans le tournoi.
        if(!PersistentData.Instance.TwisterMessageIsDisplaying && m_MustUpdateTournamentBracketTweets && PersistentData.Instance.TournamentBracketMustDisplayTwisterMessage)
        {
            // Both flags are cleared before TournamentBracketUpdate, so it is attempted once per
            // request even when it returns early without posting.
            PersistentData.Instance.TournamentBracketMustDisplayTwisterMessage = false;
            m_MustUpdateTournamentBracketTweets = false;
            TournamentBracketUpdate();
        }

    }
        
    #endregion

    /// <summary>
    /// Draws numberOftweets author ids by weighted chance. Weights come from configuration per
    /// author for the given stars and round, and per-type caps come from the max-displayed table.
    /// For each post it drops capped or inapplicable authors, turns the remaining weights into
    /// running totals and picks the first total above a random number. Example: weights A=3, B=5,
    /// C=2 give totals 3, 8, 10, so maxValue is 10; a draw of 0–2 picks A, 3–7 picks B and 8–9
    /// picks C.
    /// </summary>
    private List<string> GetListOfAuthors(int numberOftweets, int round, int stars, bool hasPreviousOpponent, bool hasNextOpponent)
    {
        List<string> listOfAuthors = new List<string>(); //Va contenir les Ids des auteurs sélectionnés
        
        //Chargement des valeurs
        MaxDisplayedPerType[] max = GameConfiguration.twisterObject.maxDisplayedPerTypeObject.definitions;
        DisplayWeightAuthor[] weights = GameConfiguration.twisterObject.displayWeightAuthorsObject.definitions;
        AuthorsDefinitionsObject authors = GameConfiguration.twisterObject.authorsDefinitions;

        // Keyed by author type, this holds how many more posts that type may get. It is not copied
        // per post, so its counts carry across the whole list.
        Dictionary<string, int> maxDictionary = new Dictionary<string, int>();
        for(int i = 0; i < max.Length; i++)
        {
            maxDictionary.Add(max[i].authorTypeId, max[i].numberMaxDisplay);
        }

        // Keyed by the weight entry's id, which the code treats as an author id because it is
        // passed to GetAuthorDefinitionFromId. The caps above are instead keyed by the author's
        // typeId.
        Dictionary<string, int> weightDic = new Dictionary<string, int>();

        for (int i = 0; i < weights.Length; i++)
        {
            weightDic.Add(weights[i].authorTypeId, GameConfiguration.twisterObject.displayWeightAuthorsObject.GetWeight(weights[i].authorTypeId, stars, round));
        }

        //Différents auteurs possibles en fonction du type d'affichage

        for (int numTweet = 0; numTweet < numberOftweets; numTweet++)
        {
            string selectedAuthor = string.Empty;
            // Fresh copies for each post, because the removals and running totals below change
            // them; weightDic keeps the raw weights for the next post.
            Dictionary<string, int> weightDicCount = new Dictionary<string, int>(weightDic); //On travaille sur une copie, afin de ne pas bidouiller l'original
            List<DisplayWeightAuthor> weightsCount = new List<DisplayWeightAuthor>(weights);

            //Suppresion des auteurs ayant atteint la limite de display et de ceux qui n'ont pas d'adversaire
            for (int i = weights.Length - 1; i >= 0; i--)
            {
                string id = weights[i].authorTypeId;
                AuthorDefinition author = authors.GetAuthorDefinitionFromId(id);

                // An id with no author definition keeps its weight and stays in the draw.
                if (author == null)
                    continue;

                string type = author.typeId;

                // Every author type needs an entry in the max table; otherwise this indexer
                // throws.
                if (maxDictionary[type] <= 0)
                {
                    weightDicCount.Remove(id);
                    weightsCount.RemoveAt(i);
                    continue;
                }
                // Opponent-based authors are removed when the caller reports no such opponent, so
                // their text never refers to a missing profile.
                if(id=="ID_PREVIOUS_OPPONENT")
                {
                    if(!hasPreviousOpponent)
                    {
                        weightDicCount.Remove(id);
                        weightsCount.RemoveAt(i);
                    }
                }
                if(id=="ID_NEXT_OPPONENT")
                {
                    if (!hasNextOpponent)
                    {
                        weightDicCount.Remove(id);
                        weightsCount.RemoveAt(i);
                    }
                }
                if(id=="ID_OLD_PLAYER_NEW_CAREER")
                {
                    // This author needs at least one earlier career in careerHistory.
                    if((Game.currentGameState.careerHistory==null)||(Game.currentGameState.careerHistory.Count<=0))
                    {
                        weightDicCount.Remove(id);
                        weightsCount.RemoveAt(i);
                    }
                }
            }

            // Each remaining entry becomes the sum of its own weight and all weights before it,
            // and maxValue ends as the last total. With one author left the loop is skipped,
            // maxValue stays 0 and Next(0, 0) returns 0, so that author is picked only if its own
            // weight is above 0.
            int maxValue = 0;
            for (int i = 1; i < weightsCount.Count; i++)
            {
                string idPrevious = weightsCount[i - 1].authorTypeId;
                string idPresent = weightsCount[i].authorTypeId;

                // A failed lookup here makes the whole call return null instead of a partial list.
                try
                {
                    weightDicCount[idPresent] = weightDicCount[idPresent] + weightDicCount[idPrevious];
                    maxValue = weightDicCount[idPresent];
                }
                catch
                {
                    //Cas desactivation des profiles
                    return null;
                }
            }

            //Tirage au Hasard
            System.Random random = new System.Random();
            // Redraws when the picked author is already in the list. After 200 attempts the
            // repeated id is accepted, which stops an endless loop when every remaining author was
            // already picked.
            int maxExecutions = 200;
            int numberOfExecutions = 0;
            do
            {
                numberOfExecutions++;
                int nb = random.Next(0, maxValue);

                for (int i = 0; i < weightsCount.Count; i++)
                {
                    string id = weightsCount[i].authorTypeId;

                    // The totals only grow, so the first total strictly above nb marks the slice
                    // nb fell into. If nothing is picked, selectedAuthor stays empty and the empty
                    // id is added.
                    if (weightDicCount[id]> nb)
                    {
                        selectedAuthor = id;

                        //Calcul vainqueur
                        string type = authors.GetAuthorDefinitionFromId(selectedAuthor).typeId;
                        maxDictionary[type]--;
                        break;
                    }
                }
            }
            while (listOfAuthors.Contains(selectedAuthor)&& (numberOfExecutions< maxExecutions));
            listOfAuthors.Add(selectedAuthor);
        }
        return listOfAuthors;
    }

    /// <summary>
    /// Compares a whole number from 0 to 99 with probability, inclusive. For example, 30 passes on
    /// results 0–30. Values of 99 or more pass on every draw, and negative values pass on none.
    /// </summary>
    private bool GetResultProbability(float probability)
    {
        System.Random rand = new System.Random();
        int result = rand.Next(0, 100);
        if (result <= probability)
            return true;
        else return false;
    }

    /// <summary>
    /// Topic ids are "ID_", then the string form of the status topic, "_", then the victory status;
    /// they select the tweet pool in GenerateTweets.
    /// </summary>
    private string GetTweetTopicIdTournamentBracket(MatchStatusHelpers.MatchStatus status)
    {
        return "ID_" + status.topic + "_" + status.victoryStatus;
    }

    private List<object> GetValuesFormatTweet(List<string> valuesIds,TweetInstance tweetInstance)
    {
        List <object>objects = new List<object>();

        // The profiles, tournament and last match are fetched once per call, before the loop,
        // whether or not the keys use them.
        PlayerProfile currentPlayer = PlayerHelpers.GetManagedPlayerProfile();
        Tournament currentTournament = Tournaments.GetActiveTournament();
        LorriTra.DataModel.PlayerProfile previousOpponent = PlayerHelpers.GetLastOpponentProfile(currentTournament);
        LorriTra.DataModel.PlayerProfile nextOpponent = PlayerHelpers.GetNextOpponentProfile(currentTournament);
        TournamentMatch lastMatch = PlayerHelpers.GetLastMatch(currentTournament);

        for(int i = 0; i < valuesIds.Count;i++)
        {
            string key = valuesIds[i];

            if (key == null)
                continue;

            switch (key)
            {
                case "[PlayerFirstName]": objects.Add(currentPlayer._source.personal.firstName); break;
                case "[PlayerLastName]": objects.Add(currentPlayer._source.personal.lastName); break;
                case "[PlayerNickName]": objects.Add("@"+currentPlayer._source.personal.firstName + currentPlayer._source.personal.lastName); break;
                case "[PreviousOpponentNickName]": objects.Add("@"+previousOpponent.personal.firstName + previousOpponent.personal.lastName); break;
                case "[NextOpponentNickName]": objects.Add("@" + nextOpponent.personal.firstName + nextOpponent.personal.lastName); break;
                case "[City]": objects.Add(I18N.GetFormat("ID_CITY_" + currentTournament.definition.cityId, false)); break;
                case "[Tournament]": objects.Add(I18N.GetFormat(currentTournament.definition.nameId, false)); break;
                case "[Round]": objects.Add(PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance())); break;
                case "[MatchScore]": objects.Add(PlayerHelpers.GetMatchScore(lastMatch)); break;
                case "[PlayerAge]": objects.Add(currentPlayer._source.personal.age.ToString()); break;
                case "[PlayerRank]": objects.Add(currentPlayer.gameplay.rank.ToString()); break;
                case "[PreviousOpponentAge]": objects.Add(previousOpponent.personal.age.ToString()); break;
                case "[PreviousOpponentRank]": objects.Add(previousOpponent.gameplay.rank.ToString()); break;
                case "[PreviousOpponentFirstName]": objects.Add(previousOpponent.personal.firstName); break;
                case "[PreviousOpponentLastName]": objects.Add(previousOpponent.personal.lastName); break;
                case "[NextOpponentFirstName]": objects.Add(nextOpponent.personal.firstName); break;
                case "[NextOpponentLastName]": objects.Add(nextOpponent.personal.lastName); break;
                case "[NextOpponentAge]": objects.Add(nextOpponent.personal.age.ToString()); break;
                case "[NextOpponentRank]": objects.Add(nextOpponent.gameplay.rank.ToString()); break;
                case "[PlayerCountry]": objects.Add(I18N.GetFormat("ID_COUNTRY_" + currentPlayer._source.personal.countryCode, false)); break;
                case "[PreviousOpponentCountry]": objects.Add(I18N.GetFormat("ID_COUNTRY_" + previousOpponent.personal.countryCode, false)); break;
                case "[NextOpponentCountry]": objects.Add(I18N.GetFormat("ID_COUNTRY_" + nextOpponent.personal.countryCode, false)); break;
                // The staff keys read tweetInstance.staffInstance, which GenerateTweets sets
                // before it calls FormatTweet.
                case "[StaffRole]": objects.Add(I18N.GetFormat("ID_STAFF_"+tweetInstance.staffInstance.staffClass.category,false)); break;
                case "[StaffNewWeeksRemaining]": objects.Add(tweetInstance.staffInstance.weekLeft.ToString()); break;
            }
        }
        return objects;
    }

    /// <summary>
    /// Localizes the tweet's format string and fills it with GetValuesFormatTweet's values. The
    /// regex "{.}" matches a brace, any one character and a closing brace, so "{0}" to "{9}" are
    /// counted, each repeat counts again, and "{10}" is not counted. Arguments are padded with "
    /// ERROR " or cut to that count; for example, "{0} beat {1}" with one value gets " ERROR " as
    /// its second value. A null tweet gives an empty string.
    /// </summary>
    private string FormatTweet(Tweet tweet, TweetInstance tweetInstance)
    {
        if (tweet == null)
            return string.Empty;

        string textValue = I18N.GetFormat(tweet.tweetFormat,false);
        List<object> arguments = GetValuesFormatTweet(tweet.values, tweetInstance);


        var matches = Regex.Matches(textValue,"{.}");
        int nbMatches = matches.Count;

        if(nbMatches>arguments.Count)
        {
            var diff = nbMatches - arguments.Count;
            string[] added = new string[diff];
            for (int i = 0; i < added.Length; i++)
                added[i] = " ERROR ";
            arguments.AddRange(added);
        }
        else if(nbMatches<arguments.Count)
        {
            arguments = arguments.GetRange(0, nbMatches);
        }

        try
        {
            // If string.Format still throws, the error is logged with both counts and the
            // unformatted localized text is returned.
            return string.Format(textValue, arguments.ToArray());
        }
        catch
        {
            LogManager.DebugLog("ERROR  " +nbMatches.ToString()+" "+ arguments.Count.ToString(),"Tweet",false);
            return textValue;
        }
    }

    /// <summary>
    /// Builds one post per drawn author for the bracket screen: a like count, a tweet chosen by the
    /// match-status topic and the author, and context (opponent profile, random staff member or
    /// previous-career player) attached before the text is formatted.
    /// </summary>
    private List<TweetInstance> GenerateTweets(List<string> listOfAuthors, int playerRank, int opponentRank, int currentRound, MatchStatusHelpers.MatchStatus status)
    {
        List<TweetInstance> tweetsInstance = new List<TweetInstance>();

        AuthorsDefinitionsObject authors = GameConfiguration.twisterObject.authorsDefinitions;
        BaseLikesRankObject baseLikesRankObject = GameConfiguration.twisterObject.baseLikesRankObject;
        TweetsObject tweetsObject = GameConfiguration.twisterObject.tweetsObject;

        for (int i = 0; i < listOfAuthors.Count; i++)
        {
            TweetInstance tweetInstance = new TweetInstance();
            tweetInstance.authorId = listOfAuthors[i];

            AuthorDefinition author = authors.GetAuthorDefinitionFromId(listOfAuthors[i]);
            // Ids with no author definition produce no post, so the result can be shorter than
            // listOfAuthors.
            if (author == null)
                continue;

            int baseLikes = author.baseNumberOfLikes;
            int playerRankLikes = baseLikesRankObject.GetLikesRank(playerRank);
            int opponentRankLikes = baseLikesRankObject.GetLikesRank(opponentRank);

            // Likes are base plus both rank bonuses, times the author's rank factor and a round
            // multiplier. Example: base 100, rank likes 20 + 30, factor 2, round 3, roundFactor
            // 0.5 gives 100 + 50 × 2 × 2.5 = 350.
            int numLikes = Mathf.FloorToInt(baseLikes + (playerRankLikes + opponentRankLikes) * author.playerRankFactor * (1 + currentRound * author.roundFactor));

            System.Random random = new System.Random();
            // The upper bound of Next is exclusive, so random = 10 adds a value from -10 to 9; the
            // result is then held at 1 or more.
            int randomValue = random.Next(-author.random, author.random);

            tweetInstance.numLikes = Mathf.Max(1,numLikes + randomValue);

            string topicId = GetTweetTopicIdTournamentBracket(status);
            string typeOfAuthor = author.typeId;
            // The tweet is chosen before the context below is attached, but it is formatted after,
            // so its placeholders can use that context.
            Tweet tweet = tweetsObject.GetOneTweet(topicId,author.authorId);

            // Context is chosen by the author's typeId, while GetListOfAuthors filtered on the
            // author ids themselves.
            if(typeOfAuthor=="ID_NEXT_OPPONENT")
            {
                Tournament currentTournament = Tournaments.GetActiveTournament();
                LorriTra.DataModel.PlayerProfile nextOpponent = PlayerHelpers.GetNextOpponentProfile(currentTournament);
                tweetInstance.playerProfile = nextOpponent;
            }
            else if (typeOfAuthor == "ID_PREVIOUS_OPPONENT")
            {
                Tournament currentTournament = Tournaments.GetActiveTournament();
                LorriTra.DataModel.PlayerProfile previousOpponent = PlayerHelpers.GetLastOpponentProfile(currentTournament);
                tweetInstance.playerProfile = previousOpponent;
            }
            else if (typeOfAuthor == "ID_STAFF_MEMBERS")
            {
                PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
                List<StaffInstance> staffInventory = player.inventory.GetOwnedStaff();
                System.Random randomWithinRange = new System.Random();
                // Next(0, 0) returns 0, so an empty staff list skips this tweet.
                if (staffInventory.Count == 0)
                    continue;
                int randomListIndex = randomWithinRange.Next(0, staffInventory.Count);
                tweetInstance.staffInstance = staffInventory[randomListIndex]; 
            }

            else if (typeOfAuthor == "ID_OLD_PLAYER_NEW_CAREER")
            {

                // Uses the most recent entry in careerHistory as the profile this author speaks
                // about.
                if ((Game.currentGameState.careerHistory != null) && (Game.currentGameState.careerHistory.Count > 0))
                {
                    GameState.CareerHistory history = Game.currentGameState.careerHistory[Game.currentGameState.careerHistory.Count - 1];
                    tweetInstance.playerProfile = history.oldPlayer;
                }
            }

            //Formating
            tweetInstance.textValue = FormatTweet(tweet,tweetInstance);
            //Analytics
            tweetInstance.displayHCEarned = false;
            // Here posts are added even when their text is empty, unlike in the world-map path.
            tweetsInstance.Add(tweetInstance);
        }
        LogTweets(tweetsInstance);
        return tweetsInstance;
    }

    /// <summary>
    /// Public setter for the shared displaying flag; while it is true, Update neither registers a
    /// screen change nor generates bracket posts.
    /// </summary>
    public void SetIsDisplaying(bool isDisplaying)
    {
        PersistentData.Instance.TwisterMessageIsDisplaying = isDisplaying;
    }

    /// <summary>
    /// Sends a display event with a snapshot of the player and game state. Because DisplayTweets
    /// increments the lifetime tweet counter before calling this, tweetCount includes the current
    /// display.
    /// </summary>
    private void sendDisplayTweetsEvent(int tweetNb)
    {
        // get player informations
        PlayerProfile currentPlayer = PlayerHelpers.GetManagedPlayerProfile();
        int playerLevel = currentPlayer.inventory.experienceLevel;
        int playerRank = currentPlayer.gameplay.rank;
        float tennisLevel = AppAnalytics.GetTennisLevelAnalytics();
        int energy = Mathf.FloorToInt(currentPlayer.inventory.energy);
        int softCurrency = currentPlayer.inventory.softCurrency;
        int hardCurrency = currentPlayer.inventory.hardCurrency;
        int currentSeason = Game.currentGameState.currentSeason;
        int currentWeek = Game.currentGameState.currentWeek;
        int totalPlaytimeInHours = PlayerHelpers.GetTotalTimePlayedInHours();
        int calendarTimeInDays = PlayerHelpers.GetCalendarTimePlayedInDays();
        // get current screen
        string currentScreen = Game.gameState.screenName.ToString();
        // get current tournament
        Tournament tournament = Tournaments.GetActiveTournament();
        string tournamentDefinitionId = string.Empty;
        string currentRound = PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance());
        var tweetCount = Game.currentGameState.nbInstanceLifetimeTweets;
        if (tournament != null)
        {
            tournamentDefinitionId = tournament.definition.tournamentDefinitionId;
        }
        else
        {
            // With no active tournament the event reports "N/A" as the tournament id.
            tournamentDefinitionId = "N/A";
        }


        AppAnalytics.NarrationFakeTweetsDisplayed(tweetNb, currentScreen, tweetCount, tournamentDefinitionId, currentRound, playerLevel, playerRank, tennisLevel, energy, softCurrency, hardCurrency, currentSeason, currentWeek, totalPlaytimeInHours, calendarTimeInDays);
    }

    /// <summary>
    /// Shows a batch of posts. A null or empty list returns before the displaying flag is set and
    /// without saving. Otherwise it sorts by likes, counts the display, reports analytics, fills
    /// the view and saves, choosing the save variant with feedBackSave.
    /// </summary>
    private void DisplayTweets(List<TweetInstance> tweets, bool feedBackSave = true)
    {
        if ((tweets == null)||(tweets.Count==0))
            return;

        PersistentData.Instance.TwisterMessageIsDisplaying = true;

        // Ordering by the negated count sorts from most to fewest likes; for example, 5, 12, 8
        // becomes 12, 8, 5. OrderBy is stable, so ties keep their generation order.
        tweets = tweets.OrderBy(f => -f.numLikes).ToList();

        Game.currentGameState.nbInstanceLifetimeTweets++;
        sendDisplayTweetsEvent(tweets.Count);
        UIHelpers.SetViewValue<List<TweetInstance>>(TwisterView, tweets);
        if (feedBackSave)
        {
            Game.SaveGameState();
        }
        else
        {
            Game.SaveGameStateNoFeedback();
        }
    }

    /// <summary>
    /// Writes one debug line per post with its author id, its text and its like count.
    /// </summary>
    private void LogTweets(List<TweetInstance> tweets)
    {
        for (int i = 0; i < tweets.Count; i++)
        {
            LogManager.DebugLog(tweets[i].authorId + " " + tweets[i].textValue + " Likes" + tweets[i].numLikes, "Tweet", false);
        }

    }

    /// <summary>
    /// Returns true if bracket posts were already handled for the current season, week and round.
    /// Otherwise it stores this moment, saves and returns false. Calling it marks the moment as
    /// handled even if the later probability roll shows nothing.
    /// </summary>
    private bool CheckIfAlreadyDisplay()
    {
        // Outside the final season, moments are compared in order: season first, then week, then
        // round, and only a strictly later moment passes.
        if (Game.currentGameState.currentSeason != Tournaments.maxSeason)
        {
            LogManager.DebugLog("Today y = " + Game.currentGameState.currentSeason + " w = " + Game.currentGameState.currentWeek + " r " + Tournaments.GetActiveTournament().GetLastTurnOf(PlayerHelpers.GetManagedPlayerProfile()._source.id), "Tweet", false);
            int lastRound = Tournaments.GetActiveTournament().GetLastTurnOf(PlayerHelpers.GetManagedPlayerProfile()._source.id);
            // A finished tournament counts as one round past the player's last turn, so the moment
            // after the last match differs from the one during it. Example: stored (season 2, week
            // 5, round 3) and now (2, 5, 3) with the tournament over gives round 4, which passes.
            lastRound += Tournaments.GetActiveTournament().isOver ? 1 : 0;

            if ((Game.currentGameState.lastYearTweetDisplayed < Game.currentGameState.currentSeason) ||
                ((Game.currentGameState.lastYearTweetDisplayed == Game.currentGameState.currentSeason) && (Game.currentGameState.lastWeekTweetDisplayed < Game.currentGameState.currentWeek)) ||
                ((Game.currentGameState.lastYearTweetDisplayed == Game.currentGameState.currentSeason) && (Game.currentGameState.lastWeekTweetDisplayed == Game.currentGameState.currentWeek) && Game.currentGameState.lastRoundTweetDisplayed < lastRound))
            {
                Game.currentGameState.lastYearTweetDisplayed = Game.currentGameState.currentSeason;
                Game.currentGameState.lastWeekTweetDisplayed = Game.currentGameState.currentWeek;
                Game.currentGameState.lastRoundTweetDisplayed = lastRound;
                Game.SaveGameStateNoFeedback();
            }

            else
            {
                LogManager.DebugLog("Already displayed y = " + Game.currentGameState.lastYearTweetDisplayed + " w = " + Game.currentGameState.lastWeekTweetDisplayed + " r " + Game.currentGameState.lastRoundTweetDisplayed, "Tweet", false);
                return true;
            }
        }
        else
        {
            // In the final season any difference from the stored moment passes, and no round is
            // added for a finished tournament.
            if ((Game.currentGameState.lastYearTweetDisplayed != Game.currentGameState.currentSeason) ||
                ((Game.currentGameState.lastYearTweetDisplayed == Game.currentGameState.currentSeason) && (Game.currentGameState.lastWeekTweetDisplayed != Game.currentGameState.currentWeek)) ||
                ((Game.currentGameState.lastYearTweetDisplayed == Game.currentGameState.currentSeason) && (Game.currentGameState.lastWeekTweetDisplayed == Game.currentGameState.currentWeek) && Game.currentGameState.lastRoundTweetDisplayed != Tournaments.GetActiveTournament().GetLastTurnOf(PlayerHelpers.GetManagedPlayerProfile()._source.id)))
            {
                Game.currentGameState.lastYearTweetDisplayed = Game.currentGameState.currentSeason;
                Game.currentGameState.lastWeekTweetDisplayed = Game.currentGameState.currentWeek;
                Game.currentGameState.lastRoundTweetDisplayed = Tournaments.GetActiveTournament().GetLastTurnOf(PlayerHelpers.GetManagedPlayerProfile()._source.id);
                Game.SaveGameStateNoFeedback();
                LogManager.DebugLog("After y = " + Game.currentGameState.lastYearTweetDisplayed + " w = " + Game.currentGameState.lastWeekTweetDisplayed + " r " + Game.currentGameState.lastRoundTweetDisplayed, "Tweet", false);
            }
            else
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Decides whether the bracket screen gets posts after a match, then builds and shows them. It
    /// leaves early for auto-launched matches, event tournaments, a missing match log, missing
    /// configuration, no previous opponent or a moment already handled, and otherwise rolls a
    /// chance based on tennis levels, stars and round.
    /// </summary>
    private void TournamentBracketUpdate()
    {
        // don't display twister if it's an auto launch match
        if (PersistentData.Instance.AutoLaunchMatch)
            return;

        // don't display twister in interactive levels
        if(Tournaments.IsEventTournament())
        {
            return;
        }
        Tournament tournament = Tournaments.GetActiveTournament();
        LorriTra.DataModel.PlayerProfile previousOpponent = PlayerHelpers.GetLastOpponentProfile(tournament);
        LorriTra.DataModel.PlayerProfile nextOpponent = PlayerHelpers.GetNextOpponentProfile(tournament);
        // The object casts force a reference comparison, so any == overload on the profile type is
        // bypassed.
        if ((object)previousOpponent == (object)nextOpponent) nextOpponent = null; // it doesn't mean it's the final but just that twister doesn't need to use next opponent
        TournamentMatch lastMatch = PlayerHelpers.GetLastMatch(tournament);
        Tournament.TournamentType type = Tournaments.GetTournamentType(tournament.definition.categoryId);
        // The match and its log are checked through their bool conversion; with no finished match
        // there is nothing to comment on.
        if(!lastMatch || !lastMatch.matchLog || type==Tournament.TournamentType.EventTournament || type== Tournament.TournamentType.EventTournament)
        {
            return;
        }
        int starCount = tournament.definition.setsGagnants;

        MatchStatusHelpers.MatchStatus status = MatchStatusHelpers.GetMatchStatus(tournament, lastMatch);


        PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();

        float resultProbability = 0;


        if (GameConfiguration.twisterObject != null)
        {
            // The previous opponent is required because its tennis level and rank feed the chance
            // and the like counts below.
            if (previousOpponent != null)
            {
                // This check runs before the chance roll and records the current moment even if
                // the roll then fails.
                if (CheckIfAlreadyDisplay())
                {
                    return;
                }

                //Tennis levels
                float playerTennislevel = PlayerHelpers.GetTennisLevel();
                float oppenentTennisLevel = PlayerHelpers.GetPlayersTennisLevel(previousOpponent);

                if ((GameConfiguration.autoBalancingAITennisLevelObject != null) && (previousOpponent.isASpecialNPC == false))
                {
                    // Gives the opponent's level as a percentage above or below the player's
                    // level, and only non-special NPCs are adjusted. Example: player 50 and
                    // opponent 60 give a diff of 20; an adjustment of 10 makes the opponent 66, so
                    // the ratio below is (50 − 66) / 66 × 100 ≈ −24.2.
                    float tennislevelDiff = 100 * (oppenentTennisLevel - playerTennislevel) / playerTennislevel;
                    float adjustementTennisLevel = GameConfiguration.autoBalancingAITennisLevelObject.GetAutoBalancingAITennisLevelForDifference(tennislevelDiff);
                    oppenentTennisLevel = oppenentTennisLevel + oppenentTennisLevel * (adjustementTennisLevel / 100.0f);
                }

                float tennisLevelRatio = ((playerTennislevel - oppenentTennisLevel) / oppenentTennisLevel) * 100;

                int numberOfRounds = tournament.GetLastTurnOf(player._source.id);

                int starCountModifier = tournament.definition.starCount;

                // Base chance from configuration for the tournament's star count and the player's
                // last round.
                int chanceForCommenting = GameConfiguration.twisterObject.baseDisplayProbabilityObject.GetProbabilityFromTournamentRoundAndStars(starCountModifier, numberOfRounds);

                // Evaluation continues when either value is positive, so a positive star count
                // alone is enough.
                if ((chanceForCommenting > 0) || (starCountModifier > 0))
                {
                    //Conditionnal Probability of commenting 
                    resultProbability = GameConfiguration.twisterObject.tournamentresultProbabilitiesObject.getTournamentresultProbabilityFromTennisLevelRatio(tennisLevelRatio, status.topic, status.victoryStatus);
                    resultProbability += chanceForCommenting;

                    // 1st decision
                    bool decision = GetResultProbability(resultProbability);
                    if (decision)
                    {
                        // The configured range is inclusive at both ends: {2, 4} gives Next(2, 5),
                        // so 2, 3 or 4 posts.
                        int[] accounts = GameConfiguration.twisterObject.numberOfTweetsDisplayedObject.GetNumberOfTweetsDisplayedRange(starCountModifier, numberOfRounds);
                        System.Random tweetArrayNum = new System.Random();
                        int numberOfTweets = tweetArrayNum.Next(accounts[0], accounts[1] + 1);

                        // hasPreviousOpponent is true on this path because previousOpponent was
                        // checked above.
                        List<string> listOfAuthors = GetListOfAuthors(numberOfTweets, numberOfRounds, starCountModifier, (previousOpponent!=null), (nextOpponent!=null)); //Génère la liste des campte Twisters qui vont s'afficher
                        List<TweetInstance> generatedTweets = GenerateTweets(listOfAuthors, player.gameplay.rank, previousOpponent.gameplay.rank, numberOfRounds, status); //Génère la liste des tweets associés aux campte twisters

                        if ((generatedTweets != null) && (generatedTweets.Count > 0))
                        {
                            // Uses the save without feedback; CheckIfAlreadyDisplay has already
                            // saved the new moment.
                            DisplayTweets(generatedTweets,false);
                        }

                    }
                }

            }
        }

    }

    private int GetNumTweetsWorldMap()
    {
        return 0;
    }

    /// <summary>
    /// Same weighted draw as GetListOfAuthors, but it uses rank-band weights and new-rank caps and
    /// has no opponent or career filters. An exception anywhere is logged and the partial list is
    /// returned, while the lookup failure inside still returns null.
    /// </summary>
    private List<string> GetListOfAuthorsNewRank(int numberOftweets, int index)
    {
        List<string> listOfAuthors = new List<string>(); //Va contenir les Ids des auteurs sélectionnés
        try
        {
            //Chargement des valeurs
            MaxDisplayedPerType[] max = GameConfiguration.twisterObject.maxDisplayedPerTypeObject.definitions;
            DisplayWeightAuthorNewRAnk[] weights = GameConfiguration.twisterObject.displayWeightAuthorNewRankObject.definitions;
            AuthorsDefinitionsObject authors = GameConfiguration.twisterObject.authorsDefinitions;

            Dictionary<string, int> maxDictionary = new Dictionary<string, int>();
            for (int i = 0; i < max.Length; i++)
            {
                maxDictionary.Add(max[i].authorTypeId, max[i].numberMaxDisplayNewRank);
            }

            Dictionary<string, int> weightDic = new Dictionary<string, int>();

            for (int i = 0; i < weights.Length; i++)
            {
                weightDic.Add(weights[i].authorTypeId, GameConfiguration.twisterObject.displayWeightAuthorNewRankObject.GetWeight(weights[i].authorTypeId, index));
            }

            //Différents auteurs possibles en fonction du type d'affichage

            for (int numTweet = 0; numTweet < numberOftweets; numTweet++)
            {
                string selectedAuthor = string.Empty;
                Dictionary<string, int> weightDicCount = new Dictionary<string, int>(weightDic); //On travaille sur une copie, afin de ne pas bidouiller l'original
                List<DisplayWeightAuthorNewRAnk> weightsCount = new List<DisplayWeightAuthorNewRAnk>(weights);

                //Suppresion des auteurs ayant atteint la limite de display
                for (int i = weights.Length - 1; i >= 0; i--)
                {
                    string id = weights[i].authorTypeId;
                    AuthorDefinition author = authors.GetAuthorDefinitionFromId(id);

                    if (author == null)
                        continue;

                    string type = author.typeId;

                    // Unlike the bracket version, there is no continue here, which makes no
                    // difference because no other removal follows.
                    if (maxDictionary[type] <= 0)
                    {
                        weightDicCount.Remove(id);
                        weightsCount.RemoveAt(i);
                    }
                }

                int maxValue = 0;
                for (int i = 1; i < weightsCount.Count; i++)
                {
                    string idPrevious = weightsCount[i - 1].authorTypeId;
                    string idPresent = weightsCount[i].authorTypeId;

                    try
                    {
                        weightDicCount[idPresent] = weightDicCount[idPresent] + weightDicCount[idPrevious];
                        maxValue = weightDicCount[idPresent];
                    }
                    catch
                    {
                        //Cas desactivation des profiles
                        return null;
                    }
                }

                //Tirage au Hasard
                int maxExecutions = 200;
                int numberOfExecutions = 0;
                System.Random random = new System.Random();
                do
                {
                    numberOfExecutions++;
                    int nb = random.Next(0, maxValue);
                    for (int i = 0; i < weightsCount.Count; i++)
                    {
                        string id = weightsCount[i].authorTypeId;

                        if (weightDicCount[id] > nb)
                        {
                            selectedAuthor = id;

                            //Calcul vainqueur
                            string type = authors.GetAuthorDefinitionFromId(selectedAuthor).typeId;
                            maxDictionary[type]--;
                            break;
                        }
                    }
                }
                while (listOfAuthors.Contains(selectedAuthor) && (numberOfExecutions < maxExecutions));
                listOfAuthors.Add(selectedAuthor);
            }
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }
        return listOfAuthors;
    }

    /// <summary>
    /// Builds rank-up posts for the world map. Likes come from the author's new-rank base plus the
    /// rank-band bonus, and each author's tweet comes from the "ID_NEWRANK_" topic for the band's
    /// rank. Posts whose formatted text is empty are dropped.
    /// </summary>
    private List<TweetInstance> GenerateTweetsWorldMap(List<string> listOfAuthors, int index,int rank)
    {
        List<TweetInstance> tweetsInstance = new List<TweetInstance>();

        AuthorsDefinitionsObject authors = GameConfiguration.twisterObject.authorsDefinitions;
        BaseLikesRankObject baseLikesRankObject = GameConfiguration.twisterObject.baseLikesRankObject;
        TweetsObject tweetsObject = GameConfiguration.twisterObject.tweetsObject;

        for (int i = 0; i < listOfAuthors.Count; i++)
        {
            TweetInstance tweetInstance = new TweetInstance();
            tweetInstance.authorId = listOfAuthors[i];

            AuthorDefinition author = authors.GetAuthorDefinitionFromId(listOfAuthors[i]);

            if (author == null)
                continue;

            int baseLikes = author.baseNumberOfLikesNewRank;
            int playerRankLikes = baseLikesRankObject.GetLikesRank(index);
            int opponentRankLikes = 0;

            // There is no opponent or round term here. Example: base 50, band likes 40, factor 1.5
            // gives 50 + 60 = 110.
            int numLikes = Mathf.FloorToInt(baseLikes + (playerRankLikes + opponentRankLikes) * author.playerRankFactorNewRank);

            System.Random random = new System.Random();
            int randomValue = random.Next(-author.random, author.randomNewRank);

            // Here the floor is 0, not 1 as in the bracket posts.
            tweetInstance.numLikes = Mathf.Max(0, numLikes + randomValue);

            // Uses the rank value of the band, such as rank 100 giving "ID_NEWRANK_100", not the
            // player's exact rank.
            string topicId = "ID_NEWRANK_"+rank;
            string typeOfAuthor = author.typeId;
            Tweet tweet = tweetsObject.GetOneTweet(topicId, author.authorId);

            if (typeOfAuthor == "ID_STAFF_MEMBERS")
            {
                PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
                List<StaffInstance> staffInventory = player.inventory.GetOwnedStaff();
                System.Random randomWithinRange = new System.Random();
                if (staffInventory.Count == 0)
                    continue;
                int randomListIndex = randomWithinRange.Next(0, staffInventory.Count);
                tweetInstance.staffInstance = staffInventory[randomListIndex];
            }
            //Formating
            tweetInstance.textValue = FormatTweet(tweet,tweetInstance);

            // FormatTweet returns an empty string when no tweet exists for this topic and author,
            // so such authors produce no post.
            if (!string.IsNullOrEmpty(tweetInstance.textValue))
            {
                //Analytics
                tweetInstance.displayHCEarned = false;
                tweetsInstance.Add(tweetInstance);
            }
        }
        LogTweets(tweetsInstance);
        return tweetsInstance;
    }
    /// <summary>
    /// Posts once when the player's rank enters a new, higher band on the world map. The band index
    /// must be valid and strictly above the stored lastRankIndex; for example, with 2 stored, index
    /// 3 posts, while a return to 2 does not.
    /// </summary>
    private void WorldMapUpdate()
    {
        if ((Game.currentGameState == null) || (GameConfiguration.twisterObject == null))
        {
            return;
        }
        PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();
        if((player == null)|| (player.gameplay == null))
        {
            return;
        }

        BaseLikesNewRankObject baseObject = GameConfiguration.twisterObject.baseLikesNewRankObject;
        NumberOfTweetDisplayedNewRankObject numObject = GameConfiguration.twisterObject.numberOfTweetDisplayedNewRankObject;

        if((numObject==null) || (baseObject == null))
        {
            return;
        }

        int rank = player.gameplay.rank;
        int index = baseObject.GetRankIndex(rank);
        if(index == -1)
        {
            return;
        }
        if (index <= Game.currentGameState.lastRankIndex)
            return;

        // The band's own rank, used to build the topic id.
        int realRank = baseObject.GetRankFromIndex(index);

        // Stored before generation, so the band is not retried even if no posts are produced.
        Game.currentGameState.lastRankIndex = index;
        int[] accounts = numObject.GetNumberOfTweetsDisplayedRange(index);
        System.Random tweetArrayNum = new System.Random();
        int numberOfTweets = tweetArrayNum.Next(accounts[0], accounts[1] + 1);

        List<string> listOfAuthors = GetListOfAuthorsNewRank(numberOfTweets,index); //Génère la liste des campte Twisters qui vont s'afficher
        List<TweetInstance> generatedTweets = GenerateTweetsWorldMap(listOfAuthors,index, realRank); //Génère la liste des tweets associés aux campte twisters
        Audio.Play("ID_AUDIO_TWISTER_TOP_APPEARS");
        DisplayTweets(generatedTweets,true);
        // DisplayTweets saves nothing when the list is empty, so this save still keeps the new
        // lastRankIndex.
        Game.SaveGameState();
    }
    /// <summary>
    /// Shows a single sponsor post after an ad when PersistentData holds a pending topic. The
    /// rewarded topic marks the post with displayHCEarned and plays its own sound, and any other
    /// topic plays the skipped sound. The like count uses the band bonus for the player's rank plus
    /// a random offset, with a floor of 1.
    /// </summary>
    private void AdVideoUpdate()
    {
        if(PersistentData.Instance.TopicTweetAdToDisplay!=string.Empty)
        {
            List<TweetInstance> tweetsList = new List<TweetInstance>();

            AuthorsDefinitionsObject authors = GameConfiguration.twisterObject.authorsDefinitions;
            BaseLikesRankObject baseLikesRankObject = GameConfiguration.twisterObject.baseLikesRankObject;
            TweetsObject tweetsObject = GameConfiguration.twisterObject.tweetsObject;

            TweetInstance tweetInstance = new TweetInstance();

            AuthorDefinition author = authors.GetAuthorDefinitionFromId("ID_SPONSOR_AD");
            tweetInstance.authorId = author.authorId;

            int baseLikes = author.baseNumberOfLikesNewRank;
            int rank = baseLikesRankObject.GetRankIndex(Game.currentGameState.playerProfileDB.player.gameplay.rank);
            if(rank==-1)
            {
                // Leaving here keeps the pending topic set, so it is tried again on the next
                // world-map entry.
                return;
            }
            int playerRankLikes = baseLikesRankObject.GetLikesRank(rank);


            System.Random random = new System.Random();
            int randomValue = random.Next(-author.random, author.randomNewRank);

            tweetInstance.numLikes = Mathf.Max(1,playerRankLikes + randomValue);

            string topicId = PersistentData.Instance.TopicTweetAdToDisplay;

            if(topicId== "ID_SPONSOR_AD_REWARDED")
            {
                tweetInstance.displayHCEarned = true;
                Audio.Play("ID_AUDIO_AD_TWISTER_COMPLETED_APPEARS");
            }
            else
            {
                tweetInstance.displayHCEarned = false;
                Audio.Play("ID_AUDIO_AD_TWISTER_SKIPPED_APPEARS");
            }

            string typeOfAuthor = author.typeId;
            Tweet tweet = tweetsObject.GetOneTweet(topicId, author.authorId);

            //Formating
            tweetInstance.textValue = FormatTweet(tweet, tweetInstance);

            tweetsList.Add(tweetInstance);

            //Debug display
            LogTweets(tweetsList);

            // Cleared before display so the same ad result is not shown again on the next entry.
            PersistentData.Instance.TopicTweetAdToDisplay = string.Empty;

            DisplayTweets(tweetsList,true);
        }
    }

    /// <summary>
    /// Shows one welcome post on the world map after a new career starts. The persistent flag is
    /// cleared first, so the post is tried once. It uses the most recent previous-career player as
    /// the profile for its placeholders and plays its sound after the display call.
    /// </summary>
    private void OldCareerUpdate()
    {
        if(PersistentData.Instance.TweetOldPlayerWelcomeToDisplay == true)
        {
            PersistentData.Instance.TweetOldPlayerWelcomeToDisplay = false;

            List<TweetInstance> tweetsList = new List<TweetInstance>();

            AuthorsDefinitionsObject authors = GameConfiguration.twisterObject.authorsDefinitions;
            TweetsObject tweetsObject = GameConfiguration.twisterObject.tweetsObject;

            TweetInstance tweetInstance = new TweetInstance();

            AuthorDefinition author = authors.GetAuthorDefinitionFromId("ID_OLD_PLAYER_NEW_CAREER");
            tweetInstance.authorId = author.authorId;

            if (Game.currentGameState.careerHistory.Count > 0)
            {
                tweetInstance.playerProfile = Game.currentGameState.careerHistory[Game.currentGameState.careerHistory.Count-1].oldPlayer;
            }

            int baseLikes = author.baseNumberOfLikes;


            System.Random random = new System.Random();
            int randomValue = random.Next(-author.random, author.randomNewRank);

            // Likes are the author's base count plus a random offset, held at 1 or more; rank and
            // round do not count here.
            tweetInstance.numLikes = Mathf.Max(1, baseLikes + randomValue);

            string topicId = "ID_OLD_CAREER_WELCOME";

            string typeOfAuthor = author.typeId;
            Tweet tweet = tweetsObject.GetOneTweet(topicId, author.authorId);

            //Formating
            tweetInstance.textValue = FormatTweet(tweet, tweetInstance);

            tweetsList.Add(tweetInstance);

            //Debug display
            LogTweets(tweetsList);

            DisplayTweets(tweetsList, true);

            Audio.Play("ID_AUDIO_ENDOFCAREER_TWISTER_WELCOME");
        }
    }

}

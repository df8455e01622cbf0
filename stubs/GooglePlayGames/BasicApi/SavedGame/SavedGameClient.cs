// Stand-in for Google Play Games plugin's saved games client behind ISavedGameClient: saves are files in the local player's cloud folder on this machine.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Each save is PlayGamesSavedGames/&lt;filename&gt;.bin (the data) beside &lt;filename&gt;.meta (played ticks on the
    /// first line, description after). Requests need the local player signed in and answer at once. One device holds
    /// one copy, so there is never a conflict to resolve.
    /// </summary>
    internal sealed class SavedGameClient : ISavedGameClient
    {
        static readonly Regex s_ValidFilename = new Regex("^[a-zA-Z0-9\\-._~]{1,100}$");

        readonly PlayGamesLocalUser m_User;

        internal SavedGameClient(PlayGamesLocalUser user)
        {
            m_User = user;
        }

        public void OpenWithAutomaticConflictResolution(string filename, Enum source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!m_User.authenticated)
            {
                callback(SavedGameRequestStatus.AuthenticationError, null);
            }
            else if (filename == null || !s_ValidFilename.IsMatch(filename))
            {
                callback(SavedGameRequestStatus.BadInputError, null);
            }
            else
            {
                callback(SavedGameRequestStatus.Success, Metadata.Load(filename));
            }
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            SavedGameRequestStatus status = Check(metadata);
            if (status != SavedGameRequestStatus.Success)
            {
                completedCallback(status, null);
                return;
            }
            string path = DataPath(((Metadata)metadata).Filename);
            completedCallback(SavedGameRequestStatus.Success, File.Exists(path) ? File.ReadAllBytes(path) : new byte[0]);
        }

        /// <summary>Writes the data and the updated metadata; the metadata passed in is closed, and the answer is the new, closed metadata.</summary>
        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            SavedGameRequestStatus status = Check(metadata);
            if (status != SavedGameRequestStatus.Success || updatedBinaryData == null)
            {
                callback(status != SavedGameRequestStatus.Success ? status : SavedGameRequestStatus.BadInputError, null);
                return;
            }
            Metadata opened = (Metadata)metadata;
            opened.IsOpen = false;
            Metadata committed = new Metadata(opened.Filename, false,
                updateForMetadata.UpdatedDescription ?? opened.Description,
                updateForMetadata.UpdatedPlayedTime ?? opened.TotalTimePlayed);
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(DataPath(committed.Filename), updatedBinaryData);
            File.WriteAllText(MetaPath(committed.Filename),
                committed.TotalTimePlayed.Ticks.ToString(CultureInfo.InvariantCulture) + "\n" + committed.Description);
            callback(SavedGameRequestStatus.Success, committed);
        }

        /// <summary>No picker is drawn here, so nobody can pick a save: it closes at once.</summary>
        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            Debug.Log("PlayGames> saved game picker \"" + uiTitle + "\" asked for: nothing is shown");
            callback(SelectUIStatus.UserClosedUI, null);
        }

        SavedGameRequestStatus Check(ISavedGameMetadata metadata)
        {
            if (!m_User.authenticated)
            {
                return SavedGameRequestStatus.AuthenticationError;
            }
            Metadata own = metadata as Metadata;
            return own != null && own.IsOpen ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError;
        }

        /// <summary>The player's cloud: one folder for this machine's user, whatever the game's persistent data folder, so any install of the game signed in here gets the same saves.</summary>
        static string Folder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PlayGamesSavedGames"); }
        }

        static string DataPath(string filename)
        {
            return Path.Combine(Folder, filename + ".bin");
        }

        static string MetaPath(string filename)
        {
            return Path.Combine(Folder, filename + ".meta");
        }

        /// <summary>A save as the client hands it out: open after OpenWithAutomaticConflictResolution, closed by a commit.</summary>
        sealed class Metadata : ISavedGameMetadata
        {
            internal Metadata(string filename, bool isOpen, string description, TimeSpan totalTimePlayed)
            {
                Filename = filename;
                IsOpen = isOpen;
                Description = description;
                TotalTimePlayed = totalTimePlayed;
            }

            internal string Filename { get; private set; }

            internal bool IsOpen { get; set; }

            internal string Description { get; private set; }

            internal TimeSpan TotalTimePlayed { get; private set; }

            /// <summary>The stored save opened, or a new empty one.</summary>
            internal static Metadata Load(string filename)
            {
                string path = MetaPath(filename);
                if (!File.Exists(path))
                {
                    return new Metadata(filename, true, string.Empty, TimeSpan.Zero);
                }
                string text = File.ReadAllText(path);
                int lineEnd = text.IndexOf('\n');
                long ticks = long.Parse(lineEnd < 0 ? text : text.Substring(0, lineEnd), CultureInfo.InvariantCulture);
                return new Metadata(filename, true, lineEnd < 0 ? string.Empty : text.Substring(lineEnd + 1), new TimeSpan(ticks));
            }
        }
    }
}

using System.Collections.Generic;
using LorriTra._Audio;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace LorriTra.Start
{
    /// <summary>The MainMenu scene's tools: the audio host's dictionaries, the debug panel and the dev tools' flows.</summary>
    internal static partial class Scenes
    {
        static partial void AddTools(MainMenuParts parts)
        {
            // The audio host's built-in dictionaries, which the scene's data sets before the host is enabled: the shipped ones, of blank clips.
            AudioImpl audio = (AudioImpl)Audio.instance;
            UnityAudio audioHost = Object.FindObjectOfType<UnityAudio>();
            audioHost.enabled = false;
            Engine.SetField(audio, "m_DictionariesToLoad", s_Shipped.FindAll(asset => asset is AudioDictionaryObject).ConvertAll(asset => (AudioDictionaryObject)asset).ToArray());
            audioHost.enabled = true;

            // The debug panel, which its master shows only in a development build or on a test device: its actions are the
            // handlers of one IsDebugBuild, on a button two levels under the panel, with its label and colour.
            GameObject debug = Inactive("Debug");
            debug.transform.SetParent(parts.canvas, false);
            GameObject panel = Child(debug, "DebugPanel");
            GameObject button = Child(Child(panel, "Buttons"), "DebugButton");
            Add<Text>(Child(button, "Label"));
            Add<Image>(button);
            Add<IsDebugBuild>(button);
            Add<DebugBuildMaster>(debug, "m_ToActivateIfDebug", new List<GameObject> { panel });
            debug.SetActive(true);

            // The tournament simulation tool: its pickers' lists make their items from templates, each list in a scroll view
            // (the tournaments' on a grid); the rank, seed and tennis level sliders are options too.
            GameObject toolView = Inactive("TournamentSimulationToolView");
            toolView.AddComponent<Animator>();
            UILimitedListNoData tournaments = ToolList<ToolTournamentTournamentChoose>(toolView, "Tournaments");
            tournaments.gameObject.AddComponent<GridLayoutGroup>();
            ScrollRect choices = Add<ScrollRect>(Child(toolView, "Choices"));
            choices.content = (RectTransform)Child(choices.gameObject, "Content").transform;
            Add<TournamentSimulationTooAppFlowView>(toolView, "m_ListCategories", ToolList<ToolTournamentCategoryChoose>(toolView, "Categories"),
                "m_ListSurfaces", ToolList<ToolTournamentSurfaceChoose>(toolView, "Surfaces"), "m_ListTournaments", tournaments,
                "m_MTFRankSlider", ToolSlider(toolView, "RankSlider"), "m_SeedSlider", ToolSlider(toolView, "SeedSlider"),
                "m_TennisLevelSlider", ToolSlider(toolView, "TennisLevelSlider"), "m_ScrollRectChoices", choices);
            // Its results: one item a round.
            GameObject resultsView = Inactive("TournamentSimulationToolResultsView");
            resultsView.AddComponent<Animator>();
            Add<TournamentSimulationToolResultsAppFlowView>(resultsView, "m_ResultsView",
                Add<ResultsResultsToolSimulateTournamentView>(Child(resultsView, "Results"), "m_RoundsList", ToolList<RoundToolTournamentSimulation>(resultsView, "Rounds")));
            parts.homeSubflows.Add(Add<TournamentSimulationToolAppFlow>(Child(parts.homeFlow.gameObject, "TournamentSimulationTool"), "m_MainRoute", "/home/tournamentsimulationtool",
                "m_PrefabView", toolView.GetComponent<TournamentSimulationTooAppFlowView>(), "m_GUIParent", parts.canvas));
            parts.homeSubflows.Add(Add<TournamentSimulationToolResultsAppFlow>(Child(parts.homeFlow.gameObject, "TournamentSimulationToolResults"), "m_MainRoute", "/home/tournamentSimulationTool/results",
                "m_PrefabView", resultsView.GetComponent<TournamentSimulationToolResultsAppFlowView>(), "m_GUIParent", parts.canvas));
        }

        /// <summary>A list in its scroll view, whose items are made from a template holding the item's T.</summary>
        static UILimitedListNoData ToolList<T>(GameObject view, string name) where T : Component
        {
            GameObject scroll = Child(view, name);
            Add<ScrollRect>(scroll);
            GameObject item = Child(scroll, "Item");
            item.SetActive(false);
            Add<T>(item);
            return Add<UILimitedListNoData>(Child(scroll, "List"), "m_ItemTemplate", item.transform);
        }

        /// <summary>A slider that is also an option of the tool, made usable or not.</summary>
        static Slider ToolSlider(GameObject view, string name)
        {
            GameObject slider = Child(view, name);
            Add<ButtonToolBool>(slider);
            return Add<Slider>(slider);
        }
    }
}

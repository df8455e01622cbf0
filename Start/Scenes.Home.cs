using LorriTra.UI;
using UnityEngine;

namespace LorriTra.Start
{
    /// <summary>The MainMenu scene's career and home hub: the profile creation and the home with its world map.</summary>
    internal static partial class Scenes
    {
        static partial void AddHome(MainMenuParts parts)
        {
            GameObject profileView = Inactive("CreateProfileView");
            profileView.AddComponent<Animator>();
            // The country picker's list makes its items from a template that holds a CountryItemView.
            GameObject countryItem = Child(profileView, "CountryItem");
            countryItem.SetActive(false);
            Add<CountryItemView>(countryItem);
            UILimitedListNoData countries = Add<UILimitedListNoData>(Child(profileView, "Countries"), "m_ItemTemplate", countryItem.transform);
            Add<CreateProfileFlowViewNEW>(profileView, "m_CountryView", Add<CountryPicker>(Child(profileView, "CountryPicker"), "m_CountryList", countries));
            GameObject mainMenuView = Inactive("MainMenuView");
            // The header's portrait holds the player's PortraitCreation.
            GameObject portrait = Child(mainMenuView, "Portrait");
            Add<PortraitCreation>(Child(portrait, "PortraitCreation"));
            MainMenuAppFlowView menuView = Add<MainMenuAppFlowView>(mainMenuView, "m_PortraitContainer", Add<UILimitedListNoData>(portrait));
            GameObject worldMapView = Inactive("WorldMapView");
            Add<WorldMapFlowView>(worldMapView);

            parts.rules.Add(Add<CreateProfileFlowNEW>(Child(parts.router, "CreateProfile"), "m_MainRoute", "/createprofile",
                "m_PrefabView", profileView.GetComponent<CreateProfileFlowViewNEW>(), "m_GUIParent", parts.canvas));
            GameObject home = Child(parts.router, "Home");
            parts.worldMap = Add<WorldMapFlow>(Child(home, "WorldMap"), "m_MainRoute", "/home");
            parts.homeSubflows.Add(parts.worldMap);
            parts.homeFlow = Add<MainMenuAppFlow>(home, "m_MainRoute", "^/home", "m_IsMainRouteRegex", true, "m_View", menuView, "m_WorldmapFlow", parts.worldMap);
        }
    }
}

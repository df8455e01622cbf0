using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Start
{
    /// <summary>
    /// The MainMenu scene's training, staff, tactic cards, chests and loot, energy, and the player's profile and portrait:
    /// the home's sections and their popups, with the views and item templates that their lists instantiate.
    /// </summary>
    internal static partial class Scenes
    {
        static partial void AddInventory(MainMenuParts parts)
        {
            GameObject home = parts.homeFlow.gameObject;
            Engine.SetField(parts.homeFlow, "m_TrainingFlow", AddTraining(parts, home));
        }

        /// <summary>The training section: the list of a category's trainings, a training's details, and the start and speed-up confirmations.</summary>
        static AppFlow AddTraining(MainMenuParts parts, GameObject home)
        {
            GameObject listView = Inactive("TrainingView");
            GameObject item = Child(listView, "TrainingItem");
            Add<PlayerTrainingTypeView>(item, "m_TrainingClassViews", new[] { TrainingClassViews(item) },
                "m_TrainingInstanceViews", new[] { TrainingInstanceViews(item) });
            GameObject content = Child(listView, "Trainings");
            UILimitedList list = Add<UILimitedList>(content, "m_Content", content.transform, "m_ItemTemplate", item.transform, "m_ItemCapacity", 9, "m_DisableInactiveItems", true);
            Add<TrainingAppFlowView>(listView, "m_TrainingList", list, "m_TrainingListContent", list.transform);

            GameObject detailView = Inactive("TrainingDetailView");
            detailView.AddComponent<Animator>();
            Add<TrainingDetailPopupAppFlowView>(detailView, "m_TrainingClassViews", new[] { TrainingClassViews(detailView) },
                "m_TrainingInstanceViews", new[] { TrainingInstanceViews(detailView) },
                "m_StartSCView", InventoryValue<TextIntView>(detailView, "StartSC"), "m_CompleteHCView", InventoryValue<TextIntView>(detailView, "CompleteHC"),
                "m_StartSCBoolView", InventoryValue<TextBoolView>(detailView, "HasStartSC"), "m_CompleteHCBoolView", InventoryValue<TextBoolView>(detailView, "HasCompleteHC"));
            GameObject startView = Inactive("StartTrainingConfirmView");
            Add<TrainingClassConfirmPopupAppFlowBaseView>(startView, "m_TrainingClassViews", new[] { TrainingClassViews(startView) });
            GameObject speedUpView = Inactive("SpeedUpTrainingConfirmView");
            Add<TrainingInstanceConfirmPopupAppFlowBaseView>(speedUpView, "m_TrainingInstanceViews", new[] { TrainingInstanceViews(speedUpView) });

            GameObject training = Child(home, "Training");
            GameObject detail = Child(training, "TrainingDetail");
            // A confirmed start or speed-up, and a refused one, go back to the training's details.
            StartTrainingConfirmPopupAppFlow start = Add<StartTrainingConfirmPopupAppFlow>(Child(detail, "StartTrainingConfirm"),
                "m_MainRoute", @"^/home/training/\w+/start$", "m_IsMainRouteRegex", true, "m_PostKeyInstanceMainRequest", "trainingClass",
                "m_DispatchRouteForSuccessOfAcceptAction", "#back(1)", "m_DispatchRouteForFailureOfAcceptAction", "#back(1)",
                "m_DispatchRouteForFailureOfAcceptActionNoEnergy", "/home/energy", "m_PrefabView", startView.GetComponent<TrainingClassConfirmPopupAppFlowBaseView>(), "m_GUIParent", parts.canvas);
            SpeedUpTrainingConfirmPopupAppFlow speedUp = Add<SpeedUpTrainingConfirmPopupAppFlow>(Child(detail, "SpeedUpTrainingConfirm"),
                "m_MainRoute", @"^/home/training/\w+/speedup$", "m_IsMainRouteRegex", true, "m_PostKeyInstanceMainRequest", "trainingInstance",
                "m_DispatchRouteForSuccessOfAcceptAction", "#back(1)", "m_DispatchRouteForFailureOfAcceptAction", "#back(1)",
                "m_PrefabView", speedUpView.GetComponent<TrainingInstanceConfirmPopupAppFlowBaseView>(), "m_GUIParent", parts.canvas);
            TrainingDetailPopupAppFlow details = Add<TrainingDetailPopupAppFlow>(detail, "m_MainRoute", @"^/home/training/(?<trainingCategory>\w+)/details/(?<trainingTypeId>\w+)$",
                "m_IsMainRouteRegex", true, "m_DispatchRouteForStartAction", "/home/training/{0}/start", "m_DispatchRouteForSpeedUpAction", "/home/training/{0}/speedup",
                "m_Subflows", new AppFlow[] { start, speedUp }, "m_PrefabView", detailView.GetComponent<TrainingDetailPopupAppFlowView>(), "m_GUIParent", parts.canvas);
            // The tutorial's notification request runs beside the list; it never takes a route of its own.
            GameObject notificationView = Inactive("NotificationAuthorizationView");
            Add<NotificationAuthorizationPopupAppFlowView>(notificationView);
            NotificationAuthorizationPopupAppFlow notification = Add<NotificationAuthorizationPopupAppFlow>(Child(training, "NotificationAuthorization"),
                "m_PrefabView", notificationView.GetComponent<NotificationAuthorizationPopupAppFlowView>(), "m_GUIParent", parts.canvas);
            TrainingAppFlow trainings = Add<TrainingAppFlow>(training, "m_FTUENotificationAuthorizationPopupAppFlow", notification, "m_MainRoute", @"^/home/training(s|/(?<trainingCategory>\w+))$", "m_IsMainRouteRegex", true,
                "m_Subflows", new AppFlow[] { details }, "m_PrefabView", listView.GetComponent<TrainingAppFlowView>(), "m_GUIParent", parts.canvas);
            parts.homeSubflows.Add(trainings);
            return trainings;
        }

        /// <summary>A training class's name, level, costs and time.</summary>
        static Transform TrainingClassViews(GameObject parent)
        {
            GameObject views = Child(parent, "TrainingClass");
            Add<TrainingClassNameView>(views, "m_TrainingNames", new[] { InventoryValue<TextValueView<string>>(views, "m_Name") });
            Add<TrainingClassView>(views, "m_Level", InventoryValue<TextIntView>(views, "m_Level"), "m_SoftCurrencyCost", InventoryValue<TextIntView>(views, "m_SoftCurrencyCost"),
                "m_EnergyCost", InventoryValue<TextFloatView>(views, "m_EnergyCost"), "m_TrainingTime", InventoryValue<TextTimeSpanView>(views, "m_TrainingTime"));
            return views.transform;
        }

        /// <summary>A training in progress: its status and the time left.</summary>
        static Transform TrainingInstanceViews(GameObject parent)
        {
            GameObject views = Child(parent, "TrainingInstance");
            Add<TrainingInstanceView>(views, "m_Status", InventoryValue<TextValueView<DataModel.TrainingInstance.Status>>(views, "m_Status"),
                "m_TrainingTimeLimit", InventoryValue<TextTimeLimitView>(views, "m_TimeLeft", "m_DisplayOnlyPositiveDelays", true));
            return views.transform;
        }

        /// <summary>A child object holding the value view T (and the Text it writes to), whose transform a view's field holds.</summary>
        static Transform InventoryValue<T>(GameObject parent, string name, params object[] fields) where T : Component
        {
            return Add<T>(Child(parent, name), fields).transform;
        }
    }
}

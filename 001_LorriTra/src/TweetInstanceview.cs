/*
 * Shows one TweetInstance as a post card: like count, text, author name, handle, portrait, flag, a
 * gold-reward badge and a broadcast overlay. DoPerformUpdate looks up the author definition in
 * GameConfiguration.twisterObject and switches on its typeId. That switch decides whether the
 * portrait is a static sprite or is built by the PortraitCreation under portraitCreation, and
 * where the name, handle and flag come from. The texts, the badge and the overlay are then written
 * from the values that branch left.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using System.Collections.Generic;
using StaffClass = LorriTra.DataModelView.StaffClass;

/// <summary>
/// Refreshed through the ValueViewBase override DoPerformUpdate, which works on the bound value
/// field.
/// </summary>
public class TweetInstanceview : ValueViewBase<TweetInstance>
{

    /// <summary>
    /// Receives value.numLikes through UIHelpers.SetViewValue.
    /// </summary>
    [SerializeField] private Transform likesValue;

    [SerializeField] private Text contentText;

    [SerializeField] private Text m_NameAuthor;

    [SerializeField] private Text m_Nickname;

    [SerializeField] private Image portrait;

    [SerializeField] private Image flag;

	/// <summary>
	/// The badge follows value.displayHCEarned; its text is filled only for sponsor-ad authors.
	/// </summary>
	[SerializeField] private GameObject goldEarnedAd;
	[SerializeField] private Text goldEarnedAdText;
	/// <summary>
	/// Its first child is shown for authors whose portrait is generated and hidden otherwise; the
	/// PortraitCreation component is searched for in its children.
	/// </summary>
	[SerializeField] private UILimitedListNoData portraitCreation;
	
	/// <summary>
	/// Enabled only for the old-player case, where it is also moved into the generated portrait's
	/// hierarchy.
	/// </summary>
	[SerializeField] private Image m_Broadcast;

public override void DoPerformUpdate()
    {
        // Returning early leaves the card showing whatever the previous update wrote.
        if (GameConfiguration.twisterObject == null || value == null)
        {
            return;
        }
        UIHelpers.SetViewValue(likesValue, value.numLikes);
        contentText.text = value.textValue;

        AuthorDefinition authorDefinition = GameConfiguration.twisterObject.authorsDefinitions.GetAuthorDefinitionFromId(value.authorId);
        // The static logo sprite is set first; branches that build a generated portrait disable
        // this Image afterwards.
        portrait.sprite = Sprites.GetSprite(authorDefinition.idLogo);
        portrait.enabled = true;

        string firstNameValue = string.Empty;
        string nickname = string.Empty;
        string id = string.Empty;
		
		// The generated-portrait child is shown again on each update because an earlier update
		// with another author type may have hidden it.
		if(!portraitCreation.transform.GetChild(0).gameObject.activeSelf)
			portraitCreation.transform.GetChild(0).gameObject.SetActive(true);

        // Set to true only in the old-player case; at the end it decides whether m_Broadcast is
        // enabled.
        bool newPortrait = false;
        switch (authorDefinition.typeId)
        {
            // Opponents get a portrait generated from the NPC id and a half-transparent flag; a
            // first name X and a last name Y give "X Y" as the name and "@XY" as the handle.
            case "ID_NEXT_OPPONENT":
                id = value.playerProfile.id.id;
                portraitCreation.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(id);
                portrait.enabled = false;

                flag.sprite = Sprites.GetSprite(value.playerProfile.personal.countryCode);

                firstNameValue = value.playerProfile.personal.firstName + " " + value.playerProfile.personal.lastName;
                nickname = "@" + value.playerProfile.personal.firstName + value.playerProfile.personal.lastName;

                flag.color = new Color (flag.color.r, flag.color.g, flag.color.b, 0.5f);
                break;
            // Same handling as the next opponent, using the previous opponent's profile.
            case "ID_PREVIOUS_OPPONENT":
                id = value.playerProfile.id.id;
                portraitCreation.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(id);
                portrait.enabled = false;

                flag.sprite = Sprites.GetSprite(value.playerProfile.personal.countryCode);

                firstNameValue = value.playerProfile.personal.firstName + " " + value.playerProfile.personal.lastName;
                nickname = "@" + value.playerProfile.personal.firstName + value.playerProfile.personal.lastName;

                flag.color = new Color(flag.color.r, flag.color.g, flag.color.b, 0.5f);
                break;
            // Staff use the static portrait sprite from their staff class, and both name parts are
            // localised through I18N before joining.
            case "ID_STAFF_MEMBERS":
                if (portraitCreation.transform.GetChild(0).gameObject.activeSelf)
                    portraitCreation.transform.GetChild(0).gameObject.SetActive(false);

                StaffClass staffclass = value.staffInstance.staffClass;
				
				portrait.sprite = Sprites.GetSprite(staffclass.portraitId);
                flag.sprite = Sprites.GetSprite(staffclass._source.countryCode);


                firstNameValue = I18N.GetFormat(staffclass._source.firstName) + " " + I18N.GetFormat(staffclass._source.lastName);
                nickname = "@" + I18N.GetFormat(staffclass._source.firstName) + I18N.GetFormat(staffclass._source.lastName);

                flag.color = new Color(flag.color.r, flag.color.g, flag.color.b, 0.5f);
                break;
            // Flag sprite and colour are left from the previous update; the badge text shows the
            // reward from PlayerHelpers.GetHCRewardForAd.
            case "ID_SPONSOR_AD":
				if(portraitCreation.transform.GetChild(0).gameObject.activeSelf)
					portraitCreation.transform.GetChild(0).gameObject.SetActive(false);
                firstNameValue = I18N.GetFormat(authorDefinition.name);
                nickname = I18N.GetFormat(authorDefinition.nickname);
				goldEarnedAdText.text = PlayerHelpers.GetHCRewardForAd().ToString();
                break;
            // Builds a generated portrait from the player's own body parts, swapping some slots
            // for default parts and forcing a broadcaster jersey.
            case "ID_OLD_PLAYER_NEW_CAREER":

                firstNameValue = value.playerProfile.personal.firstName + " " + value.playerProfile.personal.lastName;
                nickname = "@" + value.playerProfile.personal.firstName + value.playerProfile.personal.lastName;

                List<string> datapart = value.playerProfile.personal.bodyPartsIds;
                PortraitCreation p = portraitCreation.GetComponentInChildren<PortraitCreation>();
                List<PlayerBodyPart> dataPlayer = PlayerCustomizationManager.GetBodyPartsFromIDSortedBySlot(datapart);

                List<PlayerBodyPart> finalValueData = new List<PlayerBodyPart>();
                // Collects every portrait definition flagged ISDEFAULT so that the slots listed
                // below can be swapped for them.
                List<PlayerBodyPart> defaultData = new List<PlayerBodyPart>();
                // Collects the "ISDEFAULT" parts so that jersey-related slots can be swapped
                // for them.
                if (GameConfiguration.playerPortraitObject != null)
                {
                    foreach(PlayerBodyPart bp in GameConfiguration.playerPortraitObject.definitions)
					{
                        if (bp.isDefault == DefaultEntryPortrait.ISDEFAULT)
						{
                            defaultData.Add(bp);
						}
					}
                }
                   
                
                // For these five slots the player's part is replaced by every default of the same
                // slot: one default JERSEY gives one part, two give both and none leaves the slot
                // empty; other slots keep the player's part and null entries are skipped.
                List<SlotPortrait> elementToSetDefault = new List<SlotPortrait> { SlotPortrait.HEADBAND, SlotPortrait.JERSEY, SlotPortrait.TENNIS_CAP,
                                                                                    SlotPortrait.SUNGLASSES, SlotPortrait.MASK };
                foreach (PlayerBodyPart element in dataPlayer)
                {
                    if (element != null)
                    {
                        if (elementToSetDefault.Contains(element.playerPortraitSlot))
                        {
                            foreach (PlayerBodyPart def in defaultData)
                            {
                                if (def.playerPortraitSlot == element.playerPortraitSlot)
                                    finalValueData.Add(def);
                            }
                        }
                        else
                            finalValueData.Add(element);
                    }
                }
                   
                p.SetNewBodyParts(finalValueData);
                newPortrait = true;

                // Runs after SetNewBodyParts, so the forced sprite replaces whatever jersey the
                // defaults supplied.
                p.ForceSetSprite(Sprites.GetSprite("ID_PLAYER_BROADCASTER_JERSEY_1_SHAPE_0"), SlotPortrait.JERSEY);

                if (m_Broadcast != null)
				{
                    // The overlay is placed just before the mouth slot among the portrait's
                    // children: a mouth at sibling index 4 puts it at 3, and a mouth at index 0 is
                    // clamped to 0.
                    foreach (Transform t in p.transform)
                    {
                        if(t.GetComponent<PlayerSlotIdentifier>() != null && t.GetComponent<PlayerSlotIdentifier>().bodyPart == SlotPortrait.MOUTH)
                        {
                            m_Broadcast.transform.SetParent(p.transform);
                            int siblingIndex = t.GetSiblingIndex() - 1;
                            if (siblingIndex < 0)
                                siblingIndex = 0;
                            m_Broadcast.transform.SetSiblingIndex(siblingIndex);
                        }
                    }
                        
                }
                    
                // A fixed flag sprite is used; its colour keeps whatever alpha a previous update
                // set.
                portrait.enabled = false;
                flag.sprite = Sprites.GetSprite("ID_TWISTER_PIC_MEDIA_05");
                break;
            // Other authors take their localised name and handle from the author definition, and
            // the flag's alpha is set to 0 so it is not visible.
            default:
                if (portraitCreation.transform.GetChild(0).gameObject.activeSelf)
                    portraitCreation.transform.GetChild(0).gameObject.SetActive(false);

                firstNameValue = I18N.GetFormat(authorDefinition.name);
                nickname = I18N.GetFormat(authorDefinition.nickname);
                flag.color = new Color(flag.color.r, flag.color.g, flag.color.b, 0);
                break;
        }
        m_NameAuthor.text = firstNameValue;
        m_Nickname.text = nickname;

        // SetActive is called only when the badge state differs from displayHCEarned.
        if (goldEarnedAd.activeSelf != value.displayHCEarned)
            goldEarnedAd.SetActive(value.displayHCEarned);

        // Keeps the overlay enabled only after the old-player branch; every other branch turns it
        // off.
        if(m_Broadcast != null && newPortrait != m_Broadcast.enabled)
		{
            m_Broadcast.enabled = newPortrait;
        }    
    }

}

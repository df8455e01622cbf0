/*
 * Shows a training class's localized name. The key is the prefix plus the upper-cased type id, so
 * "abc" becomes ID_TRAINING_ABC, and the text is passed to the m_TrainingNames views.
 */
using UnityEngine;
using LorriTra;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
 public class TrainingClassNameView : ValueViewBase<TrainingClass>
 {
  [SerializeField]
  [RestrictWithComponent(typeof(IValueView<string>))]
  private Transform[] m_TrainingNames;
  [SerializeField]
  private string m_TrainingNamePrefix = "ID_TRAINING_";

  public override void DoPerformUpdate()
  {
   var text = I18N.GetFormat(m_TrainingNamePrefix + value.trainingTypeId.ToUpper());
   UIHelpers.SetViewValue(m_TrainingNames, text);
  }
 }
}

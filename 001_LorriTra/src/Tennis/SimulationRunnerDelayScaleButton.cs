/*
 * Cycles a SimulationRunner's delay scale through a configured list of scale and sprite pairs, one
 * entry per button click, and shows the current entry's sprite. The click is wired only when the
 * component is enabled with a runner, a target image, a button and at least one entry. On enable
 * it applies the default entry when that index is in range.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LorriTra.Tennis {
  [RequireComponent(typeof(Button))]
  public class SimulationRunnerDelayScaleButton : UIBehaviour {
    [Serializable]
    struct ScaleImageKeyValue {
      [SerializeField]
      float m_Scale;
      public float scale { get { return m_Scale; } }

      [SerializeField]
      Sprite m_Image;
      public Sprite image { get { return m_Image; } }
    }

    [SerializeField]
    SimulationRunner m_Runner;

    [SerializeField]
    Image m_TargetImage;

    [SerializeField]
    int m_DefaultSpeedIndex = 0;

    [SerializeField]
    ScaleImageKeyValue[] m_Configuration;

    Button m_Button;

    int m_CurrentScaleIndex;

    protected SimulationRunnerDelayScaleButton() {
      // Gives the configuration an empty array when none is set, so the Length check in IsActive
      // has an array to read.
      if(m_Configuration == null) {
        m_Configuration = new ScaleImageKeyValue[0];
      }
    }

    public override bool IsActive() {
      return base.IsActive() && m_Runner && m_Configuration.Length > 0 && m_Button && m_TargetImage;
    }

    protected override void Awake() {
      base.Awake();
      // The button is fetched in Awake, which Unity runs before OnEnable, so the IsActive check
      // there can see it.
      m_Button = GetComponent<Button>();
    }

    protected override void OnEnable() {
      // When inactive, base.OnEnable is not called and no click listener is added.
      if(!IsActive())
        return;

      base.OnEnable();
      m_Button.onClick.AddListener(OnNextScale);

      if(m_DefaultSpeedIndex >= 0 && m_DefaultSpeedIndex < m_Configuration.Length)
        SetScale(m_DefaultSpeedIndex);
    }

    protected override void OnDisable() {
      if(m_Button)
        m_Button.onClick.RemoveListener(OnNextScale);
      base.OnDisable();
    }

    void OnNextScale() {
      if(!IsActive())
        return;

      // Wraps to the first entry after the last one: with three entries, index 2 goes to 0.
      m_CurrentScaleIndex = (m_CurrentScaleIndex + 1) % m_Configuration.Length;
      SetScale(m_CurrentScaleIndex);
    }

    void SetScale(int index) {
      m_CurrentScaleIndex = index;
      m_Runner.delayScale = m_Configuration[m_CurrentScaleIndex].scale;
      m_TargetImage.sprite = m_Configuration[m_CurrentScaleIndex].image;
    }
  }
}

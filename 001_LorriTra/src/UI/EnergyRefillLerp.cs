/*
 * RefillEnergy fires the refilling event and runs a coroutine that eases the profile's energy
 * toward its current value plus the configured level-up refill, capped at 100, then plays the
 * completion sound and fires the full event.
 */
using System.Collections;
using System.Collections.Generic;

using LorriTra.DataModel;

using UnityEngine;
using UnityEngine.Events;

namespace LorriTra.UI
{
	public class EnergyRefillLerp : ValueViewBase<DataModel.PlayerProfile>
	{
		[SerializeField]
		private EnergyBarView	m_BarView;
		[SerializeField]
		private float lerpSpeed = 1.0f;
		[SerializeField]
		private UnityEvent energyRefilling = new UnityEvent();
		[SerializeField]
		private UnityEvent energyFull = new UnityEvent();

		public override void DoPerformUpdate()
		{
		}

		public float GetValueFromId(EnergyEconomics[] m_Definitions, string id)
		{
			// Linear search by id; a missing id yields 0, which makes the refill target the
			// current energy.
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				EnergyEconomics data = m_Definitions[i];
				if (data.id == id)
				{
					return data.value;
				}
			}
			return 0;
		}

		public void RefillEnergy()
		{
			if (value == null)
			{
				return;
			}
			energyRefilling.Invoke();
			StartCoroutine(LerpEnergy());
		}

		private IEnumerator LerpEnergy()
		{
			if (value.gameplay.energy <= 100)
			{
				float finalvalue = Mathf.Min(value.gameplay.energy + GetValueFromId(GameConfiguration.energyEconomics, "ID_LEVEL_UP_ENERGY_REFILL"), 100.0f);
				// Each frame closes lerpSpeed times deltaTime of the remaining gap, so the loop
				// ends within 0.1 of the target, which is then set exactly: from 40 toward 70 at
				// speed 1 and 0.02 s, the first step adds 0.6.
				while (value.gameplay.energy <= finalvalue - 0.1f)
				{
					value.gameplay.energy = Mathf.Lerp(value.gameplay.energy, finalvalue, lerpSpeed * Time.deltaTime);
					if (m_BarView)
					{
						m_BarView.DoPerformUpdate();
					}
					yield return new WaitForEndOfFrame();
				}
				value.gameplay.energy = finalvalue;
			}
			GetComponent<LorriTra.AudioLevelUp>().PlayAudioEnergyFilledCompleted();
			energyFull.Invoke();
		}
	}
}

/*
 * Performs the same stepped lookup as StepCurve, but each step carries a struct of four floats
 * instead of a single float. The step array is sorted in place by input once, on first use of an
 * evaluation or range method. Lookups then scan from the highest step down and clamp to the first
 * or last step outside the input range. With no steps, evaluation returns the all-zero struct.
 */
using UnityEngine;
using System;

namespace LorriTra {
	[System.Serializable]
	[Obsolete("To be replaced with a generalized version of StepCurve")]
	public class StructStepCurve
	{

		/// <summary>
		/// Breakpoint with read-only accessors; its fields are set only by the constructor or by
		/// serialization.
		/// </summary>
		[Serializable]
		public struct Step
		{

			[SerializeField]
			private float m_InputValue;

			[SerializeField]
			private TennisLevelRallyWeightAlteration m_StepValue;

			public	Step(float input, TennisLevelRallyWeightAlteration step)
			{
				this.m_InputValue = input;
				this.m_StepValue = step;
			}

			public float	inputValue
			{
				get
				{
					return (this.m_InputValue);
				}
			} // readonly

			public TennisLevelRallyWeightAlteration	stepValue
			{
				get
				{
					return (this.m_StepValue);
				}
			} // readonly

		}

		/// <summary>
		/// Plain serializable value; a default instance has all four fields zero.
		/// </summary>
		[Serializable]
		public struct TennisLevelRallyWeightAlteration
		{
			public float	playerOffset;
			public float	playerScale;

			public float	opponentOffset;
			public float	opponentScale;
		}

		[SerializeField]
		private TennisLevelRallyWeightAlteration	m_DefaultValue;

		[SerializeField]
		private Step[]	m_Steps;

		/// <summary>
		/// Sort flag that is not serialized, so each loaded instance sorts once on first use.
		/// </summary>
		private bool	m_Initialized;

		public TennisLevelRallyWeightAlteration	defaultValue
		{
			get
			{
				return (this.m_DefaultValue);
			}
		}
	
		/// <summary>
		/// With steps at inputs 0 and 10 holding A and B: x=-1 and x=5 give A, while x=10 and x=12
		/// give B. A NaN input matches no comparison and yields the all-zero struct.
		/// </summary>
		public TennisLevelRallyWeightAlteration	Evaluate(float x)
		{
			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			if (m_Steps == null || m_Steps.Length == 0)
			{
				return (new TennisLevelRallyWeightAlteration());
			}

			if (x < this.m_Steps[0].inputValue)
			{
				return (this.m_Steps[0].stepValue);
			}

			if (x > this.m_Steps[this.m_Steps.Length - 1].inputValue)
			{
				return (this.m_Steps[this.m_Steps.Length - 1].stepValue);
			}

			for (int i = this.m_Steps.Length - 1; i >= 0; --i)
			{
				if (x >= this.m_Steps[i].inputValue)
				{
					return (this.m_Steps[i].stepValue);
				}
			}

			return (new TennisLevelRallyWeightAlteration());
		}

		/// <summary>
		/// The strict comparison in the scan maps an input exactly on a breakpoint to the step
		/// below it: with inputs 0 and 10, x=10 gives 0 and x=11 gives 1.
		/// </summary>
		public int	EvaluateStepIndex(float x)
		{
			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			if (m_Steps == null || m_Steps.Length == 0)
			{
				return (0);
			}

			if (x < this.m_Steps[0].inputValue)
			{
				return (0);
			}

			if (x > this.m_Steps[this.m_Steps.Length - 1].inputValue)
			{
				return (this.m_Steps.Length - 1);
			}

			for (int i = this.m_Steps.Length - 1; i >= 0; --i)
			{
				if (x > this.m_Steps[i].inputValue)
				{
					return (i);
				}
			}

			return (0);
		}

		/// <summary>
		/// Returns zero for no steps before sorting; otherwise the top input minus the bottom
		/// input.
		/// </summary>
		public float	GetInputRange()
		{
			if (this.m_Steps.Length == 0)
			{
				return (0f);
			}

			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			float	result = this.m_Steps[this.m_Steps.Length - 1].inputValue - this.m_Steps[0].inputValue;
			return (result);
		}

		public float	GetBottomInputValue()
		{
			if (this.m_Steps.Length == 0)
			{
				return (0f);
			}

			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			return (this.m_Steps[0].inputValue);
		}

		public float	GetTopInputValue()
		{
			if (this.m_Steps.Length == 0)
			{
				return (0f);
			}

			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			return (this.m_Steps[this.m_Steps.Length - 1].inputValue);
		}
		
		/// <summary>
		/// Array.Sort is not stable, so steps that share an input keep no guaranteed order between
		/// them.
		/// </summary>
		private void	Initialize()
		{
			Array.Sort(this.m_Steps, (l, r) => l.inputValue.CompareTo(r.inputValue));
		}
	}
}

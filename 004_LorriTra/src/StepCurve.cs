/*
 * Maps a float input to a value through serialized (input, value) breakpoints. Inside the range it
 * returns the value of the highest step at or below the input, and outside the range it clamps to
 * the first or last step. Evaluation and range methods sort the step array in place once, on first
 * use, and then scan from the top down.
 */
using System.Collections.Generic;

using UnityEngine;
using System;

namespace LorriTra {
	[System.Serializable]
	public class StepCurve
	{

		/// <summary>
		/// One breakpoint: from inputValue upward, the curve yields stepValue until the next
		/// breakpoint takes over.
		/// </summary>
		[Serializable]
		public struct Step
		{

			#pragma warning disable 0649

			[SerializeField]
			private float m_InputValue;

			[SerializeField]
			private float m_StepValue;

			#pragma warning restore 0649

			public	Step(float input, float step)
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

				set
				{
					this.m_InputValue = value;
				}
			}

			public float	stepValue
			{
				get
				{
					return (this.m_StepValue);
				}

				set
				{
					this.m_StepValue = value;
				}
			}

		}

		[SerializeField]
		private float	m_DefaultValue;

		[SerializeField]
		private Step[]	m_Steps;

		/// <summary>
		/// Set once the array has been sorted; it is not serialized, so a freshly loaded instance
		/// sorts again on first use.
		/// </summary>
		private bool	m_Initialized;

		public				StepCurve()
		{
			this.m_Steps = new Step[0];
		}

		/// <summary>
		/// Reads the list as flat pairs, input then value: [0, 1, 10, 2] gives steps (0, 1) and
		/// (10, 2). An empty or odd-length list yields no steps.
		/// </summary>
		public				StepCurve(List<float> values)
		{
			if (values.Count % 2 != 0 || values.Count == 0)
			{
				this.m_Steps = new Step[0];
				return;
			}

			this.m_Steps = new Step[values.Count / 2];
			for (int i = 0; i < this.m_Steps.Length; ++i)
			{
				this.m_Steps[i] = new Step(values[2 * i], values[2 * i + 1]);
			}
		}

		public float	defaultValue
		{
			get
			{
				return (this.m_DefaultValue);
			}
		}

		[Obsolete]
		public Step[]	steps
		{
			get
			{
				if (!this.m_Initialized)
				{
					this.Initialize();
					this.m_Initialized = true;
				}

				return (this.m_Steps);
			}
			set
			{
				this.m_Steps = value;
			}
		}
	
		/// <summary>
		/// With steps (0,1),(10,2),(20,3): x=-5 gives 1, x=10 and x=15 give 2, and x=25 gives 3.
		/// With no steps the input passes through unchanged, and a NaN input fails every comparison
		/// and also comes back as itself.
		/// </summary>
		public float	Evaluate(float x)
		{
			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			if (m_Steps == null || m_Steps.Length == 0)
			{
				return (x);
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

			return (x);
		}

		/// <summary>
		/// The scan uses a strict comparison, so an input exactly on a breakpoint maps to the step
		/// below it. With inputs 0, 10 and 20, x=10 gives 0, x=15 gives 1 and x=20 gives 1. Any
		/// input at or below the first step, or a curve with no steps, gives 0.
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
		/// Top input minus bottom input after sorting; with no steps it returns zero before any
		/// sorting happens.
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
		/// Indexes the sorted order; an index outside the array returns 0 rather than throwing.
		/// </summary>
		public float	GetStepValue(int stepIndex)
		{
			if (stepIndex >= this.m_Steps.Length || stepIndex < 0)
			{
				return (0f);
			}

			if (!this.m_Initialized)
			{
				this.Initialize();
				this.m_Initialized = true;
			}

			return (this.m_Steps[stepIndex].stepValue);
		}
		
		/// <summary>
		/// Both sorts run in place on the serialized array. The last one, by ascending input, sets
		/// the order every lookup depends on, so index 0 is the bottom step.
		/// </summary>
		private void	Initialize()
		{
			Array.Sort(this.m_Steps, (l, r) => l.stepValue.CompareTo(r.stepValue));
			Array.Sort(this.m_Steps, (l, r) => l.inputValue.CompareTo(r.inputValue));
		}

	}
}

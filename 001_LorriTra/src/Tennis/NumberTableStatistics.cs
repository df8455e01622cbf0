using System;
using System.Collections.Generic;

namespace LorriTra.Tennis
{
	/// <summary>
	/// Accumulation tree for a Number Table.
	/// </summary>
	/// <remarks>
	/// Used for statistcal purposes.
	/// Add all Nodes together.
	/// </remarks>
	public class NumberTableStatistics
	{
		public interface IStatistic
		{
			/// Statistic properties
			double min { get; }
			double average { get; }
			double max { get; }
			double deviation { get; }
		}

		public interface INode
		{
			
			/// Node properties
			NumberTableStatistics.INode parent { get; }
			NumberTableStatistics.IStatistic this[string key] { get; }
			IEnumerable<string> childKeys { get; }
			IEnumerable<string> valueKeys { get; }

			/// Node methods
			bool ContainsValueKey(string key);
			NumberTableStatistics.INode GetChild(string key);
		}

		/// <summary>
		/// The walker is in charge of visiting all the nodes in a tree of nodes.
		/// </summary>
		/// <seealso cref="NumberTable.IWalker"/>
		public interface IWalker
		{
			void OnStartNode(string key);
			void OnValue(string key, IStatistic statistic);
			void OnEndNode(string key);
		}

		/// <summary>
		/// A node containing merged NumberTables.
		/// </summary>
		/// <remarks>Two highlights for this class.
		///   m_Statistics: A dictionnary of multiple statistics objects, each one associated with a key.
		///     This means that all statistcs of this Node are the merged values of all other tables added to this Node.
		///   m_Children: A dictionnary mapping a key to multiple sub-nodes.
		///     This means that all this node has multiple nested node, just like the nodes from a NumberTable, but they are merged.</remarks>
		private class NumberTableStatisticNode : INode
		{
			/// <summary>
			/// A utility class used for representing statistics of multiple accumulated values.
			/// </summary>
			/// <remarks>This class keeps many values necessary for calculation:
			/// - The minimum value (initially float.MaxValue).
			/// - The maximum value (initially float.MinValue).
			/// - The sum of all samples.
			/// - The square sum.
			/// - The sample count.
			/// - The average (dirty cached).
			/// - The deviation (dirty cached).
			/// </remarks>
			private class Statistics : IStatistic
			{
				/// <summary>
				/// The number of samples accumulated.
				/// </summary>
				private int m_SampleCount;

				/// <summary>
				/// the sum of all samples.
				/// </summary>
				private double m_SampleSum;

				/// <summary>
				/// The sum of all samples squared.
				/// </summary>
				private double m_SampleSquareSum;

				/// <summary>
				/// The cached value of the average.
				/// </summary>
				private double m_Average;

				/// <summary>
				/// Is the average dirty.
				/// </summary>
				private bool m_AverageIsDirty = true;

				/// <summary>
				/// The cached value of the deviation.
				/// </summary>
				private double m_Deviation;

				/// <summary>
				/// Is the deviation dirty.
				/// </summary>
				private bool m_DeviationIsDirty = true;

				/// <summary>
				/// The minimum value found in all samples.
				/// </summary>
				private double m_Min;

				/// <summary>
				/// The maximum value found in all samples.
				/// </summary>
				private double m_Max;

				/// <summary>
				/// Constructs a new statistic object using a sample.
				/// </summary>
				/// <param name="firstValue">The first sample value.</param>
				public Statistics(double firstValue)
				{
					m_SampleCount = 0;
					m_SampleSum = 0;
					m_Average = 0;
					// Min and max start at the float extremes so the first sample replaces both.
					m_Min = float.MaxValue;
					m_Max = float.MinValue;
					AddSample(firstValue);
				}

				/// The average calculated on all samples.
				public double average
				{
					get
					{
						if ((m_AverageIsDirty) && (m_SampleCount > 0))
						{
							// The average is cached until the next sample marks it dirty.
							m_Average = m_SampleSum / m_SampleCount;
							m_AverageIsDirty = false;
						}
						return m_Average;
					}
				}

				/// Find an approximation of the average dispersion calculated on many samples.
				public double deviation
				{
					get
					{
						// The deviation flag is never cleared, so the deviation is recalculated on
						// every read.
						if ((m_DeviationIsDirty) && (m_SampleCount > 0))
						{
							double squareAverage = m_SampleSquareSum / m_SampleCount;
							// Population deviation as sqrt(E[x^2] - E[x]^2). Example: samples 2
							// and 4 give sqrt(10 - 9) = 1.
							m_Deviation = Math.Sqrt(squareAverage - average * average);
						}
						return m_Deviation;
					}
				}

				/// The smallest sample value.
				public double min
				{
					get { return m_Min; }
				}

				/// The largest sample value.
				public double max
				{
					get { return m_Max; }
				}

				/// Adds a sample value for the statistcal calculations.
				public void AddSample(double value)
				{
					m_SampleCount += 1;
					m_SampleSum += value;
					m_SampleSquareSum += (value * value);
					m_AverageIsDirty = true;
					m_DeviationIsDirty = true;
					m_Min = Math.Min(m_Min, value);
					m_Max = Math.Max(m_Max, value);
				}
			}

			/// <summary>
			/// A mapping between the statistics associated with a sample key.
			/// </summary>
			private Dictionary<string, Statistics> m_Values = new Dictionary<string, Statistics>();

			/// <summary>
			/// A mapping between sub-nodes and their keys.
			/// </summary>
			private Dictionary<string, NumberTableStatisticNode> m_Children = new Dictionary<string, NumberTableStatisticNode>();

			/// <summary>
			/// The parent node.
			/// </summary>
			private NumberTableStatisticNode m_Parent;

			///
			/// Properties
			///

			/// Accesses the parent node.
			public NumberTableStatisticNode parent
			{
				get { return m_Parent; }
			}

			/// Accesses the parent node.
			INode INode.parent
			{
				get { return m_Parent; }
			}

			/// Fetches the keys of children.
			IEnumerable<String> INode.childKeys
			{
				get { return m_Children.Keys; }
			}

			/// Fetches the keys holding values.
			IEnumerable<String> INode.valueKeys
			{
				get { return m_Values.Keys; }
			}

			/// Fetches all values associated with a key.
			public IStatistic this[string key]
			{
				// Throws for an unknown key; use ContainsValueKey first, as Find does.
				get { return m_Values[key]; }
			}

			/// <summary>
			/// Adds a value and its key to the current node.
			/// </summary>
			/// <param name="key">The string key.</param>
			public void AddValue(string key, float value)
			{
				// The first sample creates the statistics with a count of 1; later samples of that
				// key are added to it.
				if (m_Values.ContainsKey(key) == false)
				{
					// No need to accumulate at this point because it is the first value.
					Statistics statistics = new Statistics(value);
					m_Values[key] = statistics;
				}
				else
				{
					// Add new value to our statistics instance.
					m_Values[key].AddSample(value);
				}
			}

			/// <summary>
			/// Fetches a child node using the specified key, creates one as nedded.
			/// </summary>
			/// <param name="key">The key of the requested node.</param>
			/// <returns>The located node.</returns>
			public NumberTableStatisticNode GetChild(string key)
			{
				if (m_Children.ContainsKey(key) == false)
				{
					NumberTableStatisticNode child = new NumberTableStatisticNode();
					child.m_Parent = this;
					m_Children[key] = child;
				}

				return m_Children[key];
			}

			/// <summary>
			/// Walks the values of this node, then recurse into children.
			/// </summary>
			/// <param name="walker">The visitor object.</param>
			public void Walk(NumberTableStatistics.IWalker walker)
			{
				foreach (KeyValuePair<string, Statistics> pair in m_Values)
				{
					walker.OnValue(pair.Key, pair.Value);
				}

				foreach (KeyValuePair<string, NumberTableStatisticNode> childPair in m_Children)
				{
					walker.OnStartNode(childPair.Key);
					childPair.Value.Walk(walker);
					walker.OnEndNode(childPair.Key);
				}
			}

			/// <summary>
			/// Locates a key in the values map.
			/// </summary>
			/// <param name="key"></param>
			/// <returns></returns>
			public bool ContainsValueKey(string key)
			{
				return m_Values.ContainsKey(key);
			}

			/// <summary>
			/// Fetches a child node using the specified key, creates one as nedded.
			/// </summary>
			/// <param name="key">The key of the requested node.</param>
			/// <returns>The located node.</returns>
			INode INode.GetChild(string key)
			{
				// Never returns null, since a missing child is created, so Find creates empty
				// nodes for unknown paths.
				return GetChild(key);
			}
		}

		/// <summary>
		/// Helper walker class to accumulate a Number Table into a Number Table Statistics.
		/// </summary>
		private class AdditionWalker : NumberTable.IWalker
		{
			/// <summary>
			/// The current statistics node.
			/// </summary>
			private NumberTableStatisticNode m_Current;

			/// <summary>
			/// Sets the current node as the root.
			/// </summary>
			/// <param name="root"></param>
			public AdditionWalker(NumberTableStatisticNode root)
			{
				m_Current = root;
			}

			/// <summary>
			/// Sets the current node as the parent node.
			/// </summary>
			/// <param name="key">The key is unused.</param>
			void NumberTable.IWalker.OnEndNode(string key)
			{
				// Relies on the table walk pairing each start with an end so the walker climbs
				// back to the level it started from.
				m_Current = m_Current.parent;
			}

			/// <summary>
			/// Sets the current node as a child node.
			/// </summary>
			/// <param name="key">The key of the child node to go to.</param>
			void NumberTable.IWalker.OnStartNode(string key)
			{
				m_Current = m_Current.GetChild(key);
			}

			/// <summary>
			/// Adds a value to current node using the specified key.
			/// </summary>
			/// <param name="key">The key of the value.</param>
			/// <param name="value">The value of the parameter.</param>
			void NumberTable.IWalker.OnValue(string key, float value)
			{
				m_Current.AddValue(key, value);
			}
		}

		/// <summary>
		/// The root node.
		/// </summary>
		private NumberTableStatisticNode m_Root;

		/// <summary>
		/// Create an empty node for the tree.
		/// </summary>
		public NumberTableStatistics()
		{
			m_Root = new NumberTableStatisticNode();
		}

		/// <summary>
		/// The root node is a fix for the lack of a walk method in this node hierarchy.
		/// </summary>
		public INode root
		{
			get { return m_Root; }
		}

		/// <summary>
		/// Accumulated a NumberTable into the current statistics.
		/// </summary>
		/// <param name="report"></param>
		public void AddTable(NumberTable report)
		{
			// Each call merges one table into the same tree; matching keys pool their samples
			// across tables.
			report.Walk(new AdditionWalker(m_Root));
		}

		/// <summary>
		/// The accessor used for visiting node using a walker.
		/// </summary>
		/// <param name="walker">The visitor object.</param>
		public void Walk(IWalker walker)
		{
			m_Root.Walk(walker);
		}

		/// <summary>
		/// Locates a statistics in a non-typed tree.
		/// </summary>
		/// <param name="path">The dot separated keys: rootkey.childkey.valuekey with no specific length.</param>
		/// <returns>The located statistics or null if none was found.</returns>
		public IStatistic Find(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}

			// Every token but the last names a child node and the last names a value. Example:
			// "FS.Baseline.Weight" reads the Weight value of node Baseline under FS.
			string[] tokens = path.Split('.');
			INode current = root;
			for (int i = 0; i < tokens.Length - 1; ++i)
			{
				current = current.GetChild(tokens[i]);
				if (current == null)
				{
					return null;
				}
			}

			if (current.ContainsValueKey(tokens[tokens.Length - 1]) == false)
			{
				return null;
			}

			return current[tokens[tokens.Length - 1]];
		}
	}
}

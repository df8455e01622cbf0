using System.Collections.Generic;

namespace LorriTra.Tennis
{
	/// <summary>
	/// A parametrable node tree associating key to values.
	/// </summary>
	/// <remarks>
	/// The report class used to study the weights outcome of weight calculation.
	/// Each value are assigned to a node, and nodes can have multiple children.
	/// Each node represents a key and the values under a node are just key/value pairs.
	/// Like so:
	/// SinglesPlayer
	///    ElectedServer
	///        Baseline
	///            Weight    54.2795181
	/// 
	/// Please use key in a prefix fashion.
	/// Meaning that the "top most value" should be a namespace.
	/// I.E doing a report on a FirstServeWeighthCalculation, the namespace should be FS, and all keys should be children of that node.
	/// One key, two keys or no keys at all are interesting, but do not construct a complex tree. Value + root key is not good.
	/// </remarks>
	public class NumberTable
	{
		/// <summary>
		/// A number table node.
		/// </summary>
		/// <remarks>
		/// Values are key/value pairs, Children are Nodes.
		/// </remarks>
		private class NumberTableNode
		{
			/// <summary>
			/// A mapping between a value and its key.
			/// </summary>
			private Dictionary<string, float> m_Values = new Dictionary<string, float>();

			/// <summary>
			/// A mapping between sub-nodes and their key.
			/// </summary>
			private Dictionary<string, NumberTableNode> m_Children = new Dictionary<string, NumberTableNode>();

			/// <summary>
			/// A reference to the parent node.
			/// </summary>
			private NumberTableNode m_Parent;

			///
			/// Properties
			///

			/// <summary>
			/// The parent node, left null to indicate top node.
			/// </summary>
			public NumberTableNode parent
			{
				get { return m_Parent; }
			}

			/// <summary>
			/// Adds a value and its key to the current node.
			/// </summary>
			/// <param name="key">The string key.</param>
			/// <param name="value">The float value.</param>
			public void AddValue(string key, float value)
			{
				// A key added twice to the same node is summed rather than overwritten.
				if (m_Values.ContainsKey(key))
				{
					m_Values[key] += value;
				}
				else
				{
					m_Values.Add(key, value);
				}
			}

			/// <summary>
			/// Fetches a child node using the specified key, creates one as nedded.
			/// </summary>
			/// <param name="key">The key of the requested node.</param>
			/// <returns>The located node.</returns>
			public NumberTableNode GetChild(string key)
			{
				// A child is created when first asked for, so pushing a prefix never fails.
				if (m_Children.ContainsKey(key) == false)
				{
					NumberTableNode child = new NumberTableNode();
					child.m_Parent = this;
					m_Children[key] = child;
				}

				return m_Children[key];
			}

			/// <summary>
			/// Walks the values of this node, then recurse into children.
			/// </summary>
			/// <param name="walker">The visitor object.</param>
			public void Walk(IWalker walker)
			{
				foreach (KeyValuePair<string, float> pair in m_Values)
				{
					walker.OnValue(pair.Key, pair.Value);
				}

				foreach (KeyValuePair<string, NumberTableNode> childPair in m_Children)
				{
					walker.OnStartNode(childPair.Key);
					childPair.Value.Walk(walker);
					walker.OnEndNode(childPair.Key);
				}
			}
		}

		/// <summary>
		/// Represents the root node issued in the constructor.
		/// </summary>
		private NumberTableNode m_Root;

		/// <summary>
		/// Reference to the current filling node.
		/// </summary>
		private NumberTableNode m_Current;

		/// <summary>
		/// Constructs the root node and set the current node to this root.
		/// </summary>
		public NumberTable()
		{
			// The root is never replaced; every value and prefix lives under this node.
			m_Root = new NumberTableNode();
			m_Current = m_Root;
		}

		///
		/// Interface pour parcourir tous les noeuds et sous-noeud. A implementer pour recevoir les parametres de ce NumberTable/Report:
		public interface IWalker
		{
			/// Interface to implement to catch events while walking the NumberTable/Report tree.
			void OnStartNode(string key);
			void OnValue(string key, float value);
			void OnEndNode(string key);
		}
		
		/// <summary>
		/// Visit the entire table with a walker.
		/// </summary>
		/// <param name="walker">The visitoring object.</param>
		public void Walk(IWalker walker)
		{
			m_Root.Walk(walker);
		}

		/// <summary>
		/// Adds a value and its key to the current node.
		/// </summary>
		/// <param name="key">The string key.</param>
		/// <param name="value">The float value.</param>
		public void Add(string key, float value)
		{
			m_Current.AddValue(key, value);
		}

		/// <summary>
		/// Appends a child node to current node, setting current to it.
		/// </summary>
		/// <param name="prefix">The key of th public child node to append.</param>
		public void PushPrefix(string prefix)
		{
			// Each push must be matched by a PopPrefix to return to the same level, and pushing an
			// existing prefix reuses that node.
			m_Current = m_Current.GetChild(prefix);
		}

		/// <summary>
		/// Pops a node, setting the parent node as current node.
		/// </summary>
		public void PopPrefix()
		{
			// Popping at the root stays at the root, so extra pops do nothing.
			m_Current = (m_Current.parent == null) ? m_Root : m_Current.parent;
		}

		/// <summary>
		/// Simple helper for asserting if the report exists.
		/// </summary>
		/// <param name="exists">The report object.</param>
		public static implicit operator bool(NumberTable exists)
		{
			// The implicit conversion lets callers write "if (report)" to skip reporting when no
			// table was given.
			return (exists != null) && (!exists.Equals(null));
		}
	}
}

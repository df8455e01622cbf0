/*
 * Attribute that tags a single field with a string id, which is set once by the constructor and
 * exposed read-only.
 */
using System;
using UnityEngine;

namespace LorriTra {
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class CSVImporterAttribute: Attribute
	{

		public		CSVImporterAttribute(string id)
		{
			this.id = id;
		}

		public string	id { get; private set; }

	}
}

/*
 * A four-part version number with a nickname. It is built from parts or parsed from a dotted
 * string, and rendered as short and full text or as a packed numeric code.
 */
using System;
using UnityEngine;

public class VersionId
{
	public int major;
	public int minor;
	public int fix;
	public int build;
	public string nickName;

	public VersionId(string name, int major, int minor, int fix, int build)
	{
		nickName = name;
		this.major = major;
		this.minor = minor;
		this.fix = fix;
		this.build = build;
	}

	public VersionId(string versionId)
	{
		var parts = versionId.Split('.');
		if (parts.Length != 4)
		{
			throw new Exception("Bad version Format");
		}

		nickName = "Doe";
		major = int.Parse(parts[0]);
		minor = int.Parse(parts[1]);
		fix = int.Parse(parts[2]);
		build = int.Parse(parts[3]);
	}

	public int androidVersionCode
	{
		get
		{
			return build + (1000 * fix) + (1000000 * minor) + (1000000000 * major);
		}
	}

	/// <summary>
	/// The same packing in long arithmetic, so larger major values stay exact.
	/// </summary>
	public long confVersionCode
	{
		get
		{
			return build + (1000L * fix) + (1000000L * minor) + (1000000000L * major);
		}
	}

	public string shortVersion
	{
		get
		{
			return string.Format("{0}.{1}.{2}", major, minor, fix);
		}
	}

	public string fullVersion
	{
		get
		{
			return string.Format("{0} {1}.{2}.{3} ({4})", nickName, major, minor, fix, build);
		}
	}

}

/*
 * Enumerates topic kinds such as victory, defeat and new rank, with NONE as the zero default.
 */
using UnityEngine;

public enum topic {NONE,VICTORY,DEFEAT,NEWRANK,STAFF}

/*
 * Five dialog kinds: success, crash, timeout, pause and warning.
 */
using UnityEngine;

public enum Dialogs {
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning,
}

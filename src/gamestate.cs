/*
 * Two game states: playing or not playing.
 */
using UnityEngine;

public enum  gamestate
{
	play,nonplay,
}

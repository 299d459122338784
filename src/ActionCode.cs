/*
 * Names the input actions for movement, turning, engine speed and weapon fire or switching.
 */
using UnityEngine;

	public enum ActionCode
	{

	SpeedUpPressed,
	SpeedDownPressed,
	ForwardPressed,
	BackPressed,
	LeftPressed,
	RightPressed,
	TurnLeftPressed,
	TurnRightPressed,
	GunTurmPressed,
	EngineUpSpeedPressed,
	EngineDownSpeedPressed,
	SlowTransform,
	WeaponFire,
	WeaponSwitchDown,					
	WeaponSwitchUp 
		}

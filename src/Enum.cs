/*
 * Global enums for combat range, unit state, enemy tactic, input, degeneration type and direction.
 */
using UnityEngine;

public enum RANGE{ATTACKRANGE,CLOSERANGE,MIDRANGE,FARRANGE};
public enum UNITSTATE{ IDLE,WALK,JUMPING,LAND,JUMPKICK,PUNCH, KICK, ATTACK, DEFEND, HIT, DEATH, THROW, PICKUPITEM, KNOCKDOWN, KNOCKDOWNGROUNDED, GROUNDPUNCH, GROUNDKICK, GROUNDHIT, STANDUP, USEWEAPON };
public enum ENEMYTACTIC {ENGAGE, KEEPCLOSEDISTANCE, KEEPMEDIUMDISTANCE, KEEPFARDISTANCE, STANDSTILL};
/// <summary>
/// Explicit values make JOYPAD 5 and TOUCHSCREEN 10, so casts from integers must use these numbers.
/// </summary>
public enum INPUTTYPE{KEYBOARD,JOYPAD=5 ,TOUCHSCREEN=10};
public enum INPUTACTION {NONE,PUNCH,KICK,JUMP,DEFEND,WEAPONATTACK};
public enum DEGENERATETYPE {DEGENERATEONUSE, DEGENERATEONHIT};
/// <summary>
/// Right and Left, and Up and Down, are negatives of each other, so negating a value flips its
/// direction.
/// </summary>
public enum DIRECTION {Right=-1, Left=1, Up = 2, Down = -2 };

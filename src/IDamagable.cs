/*
 * An interface for objects that take hits; DamageObject is a generic type parameter, not a class.
 */
using UnityEngine;

public interface IDamagable<DamageObject> {
	void Hit(DamageObject DO);
}

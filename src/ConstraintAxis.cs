/*
 * Names the three spatial axes, X, Y and Z, for a constraint.
 */
using UnityEngine;

public enum ConstraintAxis
{
    X,
    Y,
    Z,
}

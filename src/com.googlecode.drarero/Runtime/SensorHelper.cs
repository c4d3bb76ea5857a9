using UnityEngine;

public enum RotationFallbackType {
    RotationQuaternion,
    OrientationAndAcceleration,
    MagneticField,
}

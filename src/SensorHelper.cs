/*
 * Reads the gyroscope attitude once ActivateRotation has enabled it, negating z and w to switch
 * handedness and then rotating the result 90 degrees about x into Unity's frame.
 */
using UnityEngine;

public enum RotationFallbackType {
    RotationQuaternion,
    OrientationAndAcceleration,
    MagneticField,
}

public static class SensorHelper {
    public static Quaternion rotation {
        get {
            var q = Input.gyro.attitude;
            return Quaternion.Euler(90, 0, 0) * new Quaternion(q.x, q.y, -q.z, -q.w);
        }
    }

    public static void ActivateRotation() {
        Input.gyro.enabled = true;
    }
}

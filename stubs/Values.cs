// Stand-in for the Unity engine, not Unity: the value types and inspector attributes that the scripts use.
using System;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	/// <summary>
	/// Equality is exact per field here, while Unity's Vector3 == also counts nearly equal vectors
	/// as equal.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		// Critically damped spring toward target that settles in about smoothTime.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			float vx = currentVelocity.x, vy = currentVelocity.y, vz = currentVelocity.z;
			var result = new Vector3(Damp(current.x, target.x, ref vx, smoothTime), Damp(current.y, target.y, ref vy, smoothTime), Damp(current.z, target.z, ref vz, smoothTime));
			currentVelocity = new Vector3(vx, vy, vz);
			return result;
		}

		/// <summary>
		/// Unlike Unity's SmoothDamp, nothing here keeps the result from overshooting the target.
		/// </summary>
		static float Damp(float current, float target, ref float velocity, float smoothTime)
		{
			float omega = 2f / smoothTime, x = omega * Time.deltaTime;
			float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target, temp = (velocity + omega * change) * Time.deltaTime;
			velocity = (velocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b, float a = 1)
	{
		public static Color white => new Color(1, 1, 1);
	}

	public static class Mathf
	{
		public static int Max(int a, int b) => Math.Max(a, b);
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class HideInInspector : Attribute;
}

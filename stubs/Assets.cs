// Stand-ins for the asset-store packages the game uses: TouchControlsKit (touch input, whose values
// the host sets from typed commands), Cover Shooter (its components as plain data: shooting, walking
// and aiming are not rebuilt), the minimap's MapCanvasController and the Antialiasing image effect.
using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
	public static class InputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<string, int> buttons = new Dictionary<string, int>();

		public static float GetAxis(string controllerName, string axisName)
		{
			float value;
			return axes.TryGetValue(controllerName + " " + axisName, out value) ? value : 0f;
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.ContainsKey(buttonName);
		}

		/// <summary>True only in the first frame after the button went down.</summary>
		public static bool GetButtonDown(string buttonName)
		{
			int frame;
			return buttons.TryGetValue(buttonName, out frame) && frame == Time.frameCount;
		}

		public static void SetAxis(string controllerName, string axisName, float value)
		{
			axes[controllerName + " " + axisName] = value;
		}

		public static void SetButton(string buttonName, bool down)
		{
			if (!down)
				buttons.Remove(buttonName);
			else if (!buttons.ContainsKey(buttonName))
				buttons[buttonName] = Time.frameCount + 1;
		}

		internal static void Clear()
		{
			axes.Clear();
			buttons.Clear();
		}
	}
}

namespace CoverShooter
{
	public class CharacterMotor : MonoBehaviour
	{
		public int CurrentWeapon;
	}

	public class CharacterHealth : MonoBehaviour
	{
		public float Health = 100f;
	}

	public class ThirdPersonCamera : MonoBehaviour
	{
		public CharacterMotor Target;
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class Antialiasing : MonoBehaviour
	{
	}
}

public class MapCanvasController : MonoBehaviour
{
	public Transform playerTransform;
}

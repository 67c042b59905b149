/*
 * Makes smoke drift with the wind: the plugin patches Smoke.Awake so each smoke object gets
 * SmokeWindBehavior, which pushes its rigidbody along the wind direction every physics step, more
 * strongly the higher it sits above its spawn ground.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace ToriiWind
{
    [BepInPlugin("com.velnelio.toriiwind", "ToriiWind", "1.0.0")]
    public class ToriiWindPlugin : BaseUnityPlugin
    {
        private void Awake()
        {
            Harmony.CreateAndPatchAll(typeof(SmokePatch), null);
            Logger.LogInfo("ToriiWind loaded.");
        }
    }

    [HarmonyPatch(typeof(Smoke), "Awake")]
    public static class SmokePatch
    {
        public static void Postfix(Smoke __instance)
        {
            __instance.gameObject.AddComponent<SmokeWindBehavior>();
        }
    }

    public class SmokeWindBehavior : MonoBehaviour
    {
        private Rigidbody _rb;
        private float _groundHeight;
        private const float WindMultiplier = 2.5f;

        private void Start()
        {
            _rb = GetComponent<Rigidbody>();
            if (ZoneSystem.instance != null)
            {
                // Ground height is sampled once, so later height is measured against the spawn
                // point's ground.
                _groundHeight = ZoneSystem.instance.GetGroundHeight(transform.position);
                return;
            }
            _groundHeight = transform.position.y;
        }

        private void FixedUpdate()
        {
            if (_rb == null || EnvMan.instance == null)
            {
                return;
            }
            Vector3 windDir = EnvMan.instance.GetWindDir();
            float windIntensity = EnvMan.instance.GetWindIntensity();
            // For example, 4 units up gives 0.5; at or below ground gives 0.1; 12 or more caps at
            // 1.5.
            float heightFactor = Mathf.Clamp(Mathf.Max(0f, transform.position.y - _groundHeight) / 8f, 0.1f, 1.5f);
            Vector3 force = windDir * (windIntensity * heightFactor * WindMultiplier);
            // VelocityChange ignores mass, and scaling by fixedDeltaTime keeps the per-second
            // speed gain independent of step rate.
            _rb.AddForce(force * Time.fixedDeltaTime, ForceMode.VelocityChange);
        }
    }
}

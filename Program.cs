/*
 * Feeds each command-line height to a smoke object in a steady wind along x, runs its wind
 * behaviour for 50 fixed steps and prints the resulting x velocity.
 */
using System;
using ToriiWind;
using UnityEngine;

new GameObject().AddComponent<ToriiWindPlugin>();
ZoneSystem.instance = new();
EnvMan.instance = new() { m_windDir = new() { x = 1f }, m_windIntensity = 0.5f };
foreach (string height in args)
{
    GameObject smoke = new();
    smoke.transform.position.y = float.Parse(height);
    Rigidbody rigidbody = smoke.AddComponent<Rigidbody>();
    SmokeWindBehavior wind = smoke.AddComponent<Smoke>().GetComponent<SmokeWindBehavior>();
    wind.SendMessage("Start");
    // At 0.02 s per fixed step, 50 steps simulate one second.
    for (int step = 0; step < 50; step++)
    {
        wind.SendMessage("FixedUpdate");
    }
    Console.WriteLine($"{height}: {rigidbody.velocity.x:F3}");
}

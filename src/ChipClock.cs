/*
 * Clock chip whose output is set by a coroutine rather than by Process. The coroutine holds the
 * output LOW for half the period and HIGH for the other half, then starts a fresh copy of itself.
 */
using System.Collections;
using UnityEngine;

public class ChipClock : Chip
{
    [Header("Settings")]
    [SerializeField]
    private float _periodDuration = 1;

    protected override void Process() {}

    private void Start()
    {
        StartCoroutine(TickRoutine());
    }

    private IEnumerator TickRoutine()
    {
        _outputPins[0].SetVoltageLevel(VoltageLevel.LOW);
        yield return new WaitForSeconds(_periodDuration * 0.5f);

        _outputPins[0].SetVoltageLevel(VoltageLevel.HIGH);
        yield return new WaitForSeconds(_periodDuration * 0.5f);

        // With the default period of 1, each level lasts 0.5 seconds.
        StartCoroutine(TickRoutine());
    }
}

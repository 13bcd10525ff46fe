// The scene and prefabs that Unity's editor would hold, built in code; serialized fields are set
// as Unity's loader would set them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

public static class EditorScene
{
    private static readonly Color HighColor = Color.red;
    private static readonly Color LowColor = new Color(0.25f, 0.25f, 0.25f);

    private static GameObject _prefabs;
    private static GameObject _toolbar;

    /// <summary>
    /// Chip prefabs by name; they lie under an inactive holder, as prefabs out of the scene.
    /// </summary>
    public static Dictionary<string, GameObject> ChipPrefabs { get; } = new Dictionary<string, GameObject>();

    /// <summary>
    /// Starts from an empty scene and runs its first frame, so that every script has started.
    /// </summary>
    public static void Load()
    {
        // Clearing first lets Load run again; the prefab table is emptied too, so names never
        // point at old prefabs.
        Host.Clear();
        ChipPrefabs.Clear();
        _prefabs = new GameObject("Prefabs");
        // Only the holder is inactive, so copies of its children come out active.
        _prefabs.SetActive(false);
        _toolbar = new GameObject("Toolbar");

        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 5;
        camera.AddComponent<CameraManager>();

        GameObject wire = Child("Wire", _prefabs);
        Wire wireScript = wire.AddComponent<Wire>();
        wire.AddComponent<EdgeCollider2D>();
        wire.AddComponent<LineRenderer>();
        Set(wireScript, "_wireRenderer", wire.AddComponent<WireRenderer>());
        GameObject wirePreview = Child("WirePreview", _prefabs);
        wirePreview.AddComponent<LineRenderer>();
        wirePreview.AddComponent<WireRenderer>();

        var editor = new GameObject("Editor");
        editor.AddComponent<ChipEditor>();
        editor.AddComponent<ChipPlacer>();
        editor.AddComponent<ChipSelector>();
        WirePlacer wirePlacer = editor.AddComponent<WirePlacer>();
        Set(wirePlacer, "_wirePrefab", wire);
        Set(wirePlacer, "_wireRendererPrefab", wirePreview);
        editor.AddComponent<ObjectRemover>();
        editor.AddComponent<GraphicsManager>();

        AddChip<ChipAnd>("And", 2, 1);
        AddChip<ChipOr>("Or", 2, 1);
        AddChip<ChipXor>("Xor", 2, 1);
        AddChip<ChipNot>("Not", 1, 1);
        AddChip<ChipNAnd>("NAnd", 2, 1);
        AddChip<ChipNor>("Nor", 2, 1);
        AddChip<ChipBuffer>("Buffer", 1, 1);
        AddChip<ChipHalfAdder>("HalfAdder", 2, 2);
        AddChip<ChipFullAdder>("FullAdder", 3, 2);
        AddChip<ChipDecoder>("Decoder", 2, 4);
        AddChip<ChipMultiplexer>("Multiplexer", 6, 1);
        AddChip<ChipClock>("Clock", 0, 1);

        ChipInput input = AddChip<ChipInput>("Input", 0, 1);
        GameObject button = Child("Button", input.gameObject);
        // A z of -0.1 puts the button 0.1 nearer the camera at z -10 than the body.
        button.transform.localPosition = new Vector3(0, 0, -0.1f);
        button.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        SpriteRenderer buttonSprite = button.AddComponent<SpriteRenderer>();
        buttonSprite.color = LowColor;
        Set(input, "_buttonSprite", buttonSprite);
        Set(input, "_buttonMouseHandler", button.AddComponent<ColliderMouseHandler>());
        Set(input, "_highVoltageColor", HighColor);
        Set(input, "_lowVoltageColor", LowColor);

        ChipOutput output = AddChip<ChipOutput>("Output", 1, 0);
        SpriteShapeRenderer lamp = output.gameObject.AddComponent<SpriteShapeRenderer>();
        lamp.color = LowColor;
        Set(output, "_spriteRenderer", lamp);
        Set(output, "_highVoltageColor", HighColor);
        Set(output, "_lowVoltageColor", LowColor);

        GameObject quit = Child("Quit", _toolbar);
        quit.AddComponent<Button>();
        quit.AddComponent<QuitButton>();
        Host.RunFrame();
    }

    /// <summary>
    /// Clicks the toolbar button of that name, as Unity's UI would.
    /// </summary>
    public static void Click(string name, TextWriter output)
    {
        Transform button = _toolbar.transform.Find(name);
        if (button is null)
        {
            output.WriteLine($"no button named {name}");
            return;
        }
        // Every toolbar child built here has a Button, so GetComponent finds one for each of them.
        button.GetComponent<Button>().onClick.Invoke();
    }

    /// <summary>
    /// A body 1 unit wide and half a unit tall per pin on its fuller side, inputs on its left edge
    /// and outputs on its right, and its toolbar button.
    /// </summary>
    private static T AddChip<T>(string name, int inputs, int outputs) where T : Chip
    {
        GameObject body = Child(name, _prefabs);
        // FullAdder, with 3 inputs and 2 outputs, gets a 1 by 1.5 body, and Clock gets 1 by 0.5.
        body.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.5f * Math.Max(inputs, outputs));
        // The Output chip's lamp is a SpriteShapeRenderer, added after the chip is built.
        if (typeof(T) != typeof(ChipOutput))
        {
            body.AddComponent<SpriteRenderer>();
        }
        T chip = body.AddComponent<T>();
        Set(chip, "_inputPins", AddPins(body, "In", inputs, -0.5f, PinType.INPUT));
        Set(chip, "_outputPins", AddPins(body, "Out", outputs, 0.5f, PinType.OUTPUT));
        // A repeated name would replace the prefab here but add a second toolbar button, and Click
        // finds the first.
        ChipPrefabs[name] = body;

        // The button shares the chip's name, so "click And" reaches it.
        GameObject button = Child(name, _toolbar);
        button.AddComponent<Button>();
        Set(button.AddComponent<ChipButton>(), "_chipPrefab", body);
        return chip;
    }

    private static Pin[] AddPins(GameObject body, string prefix, int count, float x, PinType pinType)
    {
        var pins = new Pin[count];
        for (int i = 0; i < count; ++i)
        {
            GameObject pin = Child(prefix + i, body);
            // Pins are centred and 0.5 apart: two sit at y 0.25 and -0.25, three at 0.5, 0 and
            // -0.5.
            pin.transform.localPosition = new Vector3(x, (count - 1) * 0.25f - i * 0.5f, -0.1f);
            pin.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
            pins[i] = pin.AddComponent<Pin>();
            Set(pins[i], "_pinType", pinType);
        }
        return pins;
    }

    private static GameObject Child(string name, GameObject parent)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    private static void Set(object target, string field, object value)
    {
        // A private field is found only on the target's own type, so inherited fields must be
        // protected or internal. A wrong name throws NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}

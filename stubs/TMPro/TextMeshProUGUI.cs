// Stand-in for TextMesh Pro's TextMeshProUGUI (Unity's text package): setting text prints "name: text"
// to the console, the stand-in's screen.
using System;
using UnityEngine;

namespace TMPro;

public class TextMeshProUGUI : MonoBehaviour
{
    string shown;
    public string text { get => shown; set { shown = value; Console.WriteLine(gameObject.name + ": " + value); } }
}

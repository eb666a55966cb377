/*
 * Inspector-serializable data: each entry pairs a level GameObject with a skybox material, held
 * together in an array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MultiPlayerWorlds
{
    public GameObject Level;
    public Material SkyBox;
}
[System.Serializable]
public class MultiPlayerPackage
{
    public MultiPlayerWorlds[] Levels;
}

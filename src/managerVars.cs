using UnityEngine;

/// <summary>
/// Settings asset that UI loads from Resources as "managerVarsContainer". No script reads a member
/// of it yet.
/// </summary>
public class managerVars : ScriptableObject
{
}

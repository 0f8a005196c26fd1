using System.Security.Cryptography;
using UnityEngine;

namespace MadLevelManager {
/// <summary>
/// Used for storing user profile to disk.
/// </summary>
public interface IMadLevelProfileBackend {

    /// <summary>
    /// Called once on application start.
    /// </summary>
    void Start();

    /// <summary>
    /// Called to load a profile.
    /// </summary>
    string LoadProfile(string profileName);

    /// <summary>
    /// Called to save a profile.
    /// </summary>
    void SaveProfile(string profileName, string value);

    /// <summary>
    /// Flushes any changed profiles to the disk.
    /// </summary>
    void Flush();

    /// <summary>
    /// Is the backend working in editor mode?
    /// </summary>
    bool CanWorkInEditMode();
}

}

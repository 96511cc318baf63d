// Stand-in for Unity namespaces that the scripts name in `using` lines but take nothing from.
namespace UnityEngine.Audio { public class AudioMixer : Object { } }
namespace UnityEngine.Rendering { public enum ShadowCastingMode { Off, On } }
namespace UnityEngine.Tilemaps { public class Tilemap : Component { } }

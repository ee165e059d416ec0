/*
 * Unity asset, creatable from the Create menu, holding a serialized list that pairs controller
 * names with glyph collection path strings.
 */
using System;
using UnityEngine;

[CreateAssetMenu]
public class GlyphControllerMapCollection : ScriptableObject {
    [Serializable]
    public class GlyphControllerMap {
        public string controllerName;
        public string glyphCollectionPath;
    }

    /// <summary>
    /// Unity serializes this list; nothing shown here rejects duplicate or empty controller names.
    /// </summary>
    public System.Collections.Generic.List<GlyphControllerMapCollection.GlyphControllerMap> nameToGlyphCollectionList;
    private System.Collections.Generic.Dictionary<string, string> nameToGlyphCollectionDict;
    private static GlyphControllerMapCollection _instance;
}

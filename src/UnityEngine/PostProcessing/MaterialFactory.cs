/*
 * Creates one material per shader name on the first request, returns the cached instance on later
 * requests, and destroys them all on Dispose.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Assertions;

namespace UnityEngine.PostProcessing
{
    public sealed class MaterialFactory : IDisposable
    {
        Dictionary<string, Material> m_Materials;

        public MaterialFactory()
        {
            m_Materials = new Dictionary<string, Material>();
        }

        public Material Get(string shaderName)
        {
            Material material;

            if (!m_Materials.TryGetValue(shaderName, out material))
            {
                var shader = Shader.Find(shaderName);

                // A missing shader throws instead of caching null, so the next call tries
                // Shader.Find again.
                if (shader == null)
                    throw new ArgumentException(string.Format("Shader not found ({0})", shaderName));

                // The name keeps only the text after the last slash, so "Hidden/Post FX/Bloom"
                // becomes "PostFX - Bloom"; with no slash, LastIndexOf gives -1 and the whole name
                // is used. DontSave keeps the material out of scene saves and unloads, so only
                // Dispose frees it.
                material = new Material(shader)
                {
                    name = string.Format("PostFX - {0}", shaderName.Substring(shaderName.LastIndexOf("/") + 1)),
                    hideFlags = HideFlags.DontSave
                };

                m_Materials.Add(shaderName, material);
            }
            return material;
        }

        public void Dispose()
        {
            // Clean up the temporary materials used for effect processing
            foreach (var material in m_Materials)
                GraphicsUtils.Destroy(material.Value);

            // Clearing the cache lets the factory be used again after Dispose.
            m_Materials.Clear();
        }
    }
}

/*
 * Declares a callback type that receives one PlaygroundEventParticle per call.
 */
using UnityEngine;

namespace ParticlePlayground
{
    public delegate void OnPlaygroundParticle(PlaygroundEventParticle particle);
}

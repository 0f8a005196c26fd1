// Stand-in for the Particle Playground asset's particle event class, named only by its delegate.
namespace ParticlePlayground
{
	public class PlaygroundEventParticle
	{
	}
}

/*
 * Integer-backed option sets for the particle system. Members given explicit numbers keep those
 * integers fixed, while the others count up from zero in declaration order.
 */
namespace ParticlePlayground
{
    public enum BRUSHDETAILC : int { Perfect = 0, High = 1, Medium = 2, Low = 3 }
    public enum COLLISIONTYPEC : int { Physics3D = 0, Physics2D = 1 }
    public enum COLORSOURCEC : int { Source = 0, LifetimeColor = 1, LifetimeColors = 2 }
    public enum EMISSIONMODEC : int { Time = 0, Scripted = 1 }
    /// <summary>
    /// No explicit values, so Target is 0, EventListeners 1 and Both 2. Inserting a member earlier
    /// in the list shifts the numbers of the later ones.
    /// </summary>
    public enum EVENTBROADCASTC : int { Target, EventListeners, Both }
    public enum EVENTINHERITANCEC : int { User, Particle, Source }
    public enum EVENTTYPEC : int { Birth, Death, Collision, Time }
    public enum INDIVIDUALTRANSITIONTYPEC : int { Inherit, Linear, EaseIn, EaseOut }
    public enum LERPTYPEC : int { PositionColor = 0, Position = 1, Color = 2 }
    public enum MANIPULATORPROPERTYTRANSITIONC : int { None, Lerp, Linear }
    /// <summary>
    /// The numbers run from 0 to 13 without gaps, so a new member appended as 14 leaves every
    /// existing number unchanged.
    /// </summary>
    public enum MANIPULATORPROPERTYTYPEC : int { None = 0, Color = 1, Velocity = 2, AdditiveVelocity = 3, Size = 4, Target = 5, Death = 6, Attractor = 7, Gravitational = 8, Repellent = 9, LifetimeColor = 10, Vortex = 11, MeshTarget = 12, SkinnedMeshTarget = 13 }
    public enum MANIPULATORSHAPEC : int { Sphere, Box }
    public enum MANIPULATORTYPEC : int { None = 0, Attractor = 1, AttractorGravitational = 2, Repellent = 3, Property = 4, Combined = 5, Vortex = 6 }
    public enum MESHMODEC : int { Uv = 0, Vertex = 1 }
    public enum OVERFLOWMODEC : int { SourceTransform = 0, World = 1, SourcePoint = 2 }
    public enum PIXELMODEC : int { Bilinear = 0, Pixel32 = 1 }
    /// <summary>
    /// Nine positions in row-major order, from TopLeft at 0 to BottomRight at 8.
    /// </summary>
    public enum PLAYGROUNDORIGINC : int { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum SORTINGC : int { Scrambled = 0, ScrambledLinear = 1, Burst = 2, Linear = 3, Reversed = 4, NearestNeighbor = 5, NearestNeighborReversed = 6, Custom = 7 }
    public enum SOURCEC : int { State = 0, Transform = 1, WorldObject = 2, SkinnedWorldObject = 3, Script = 4, Paint = 5, Projection = 6 }
    public enum SOURCESCATTERSPACEC : int { Local = 0, Global = 1 }
    public enum TARGETSORTINGC : int { Scrambled = 0, Linear = 1, Reversed = 2 }
    public enum TRANSITIONTYPEC : int { Linear, EaseIn, EaseOut }
    /// <summary>
    /// None is 0, so a field left at its default value means no turbulence.
    /// </summary>
    public enum TURBULENCETYPE : int { None = 0, Simplex = 1, Perlin = 2 }
    public enum VELOCITYBENDINGTYPEC : int { SourcePosition = 0, ParticleDeltaPosition = 1 }
}

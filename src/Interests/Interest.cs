/*
 * Base for interests read from a details array that holds a name and then an image path; each
 * subclass writes the bio, which is rebuilt on every read of Bio.
 */
namespace Interests
{
    public abstract class Interest
    {
        public string Name { get; }
        public string ImagePath { get; }
        public UnityEngine.Color Colour { get; }
        public string Bio => GenerateBio();

        protected Interest(string[] details, UnityEngine.Color colour)
        {
            Name = details[0];
            ImagePath = details[1];
            Colour = colour;
        }

        protected abstract string GenerateBio();
    }
}

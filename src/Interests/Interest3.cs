/*
 * Defines one interest variant: the base constructor receives a two-string array and a colour, and
 * the bio override puts the name above a fixed block of text.
 */
namespace Interests
{
    public class Interest3 : Interest {
        public Interest3() : base(
            new string[]{
                "Delliliah",
                "Interest3"
            }
            ,new UnityEngine.Color(0.557f, 0.557f, 0.714f, 0.784f)){}
        protected override string GenerateBio()
        {
            var bioText = "01001001 00100111 01101101 00100000 01110011 01101111 01110010 01110010 01111001 " +
                          "00100000 01000100 01100001 01110110 01100101 00101100 00100000 01001001 00100000 " +
                          "01100011 01100001 01101110 00100111 01110100 00100000 01100100 01101111 00100000 " +
                          "01110100 01101000 01100001 01110100 00101110";
            // The two newlines leave a blank line between the name and the body text.
            return Name + "\n\n" + bioText;
        }
    }   
}

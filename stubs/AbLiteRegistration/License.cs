// Stand-in for the AbLiteRegistration library: this copy's registration state. It always answers
// "not registered"; no key, setting or date makes it registered.
namespace AbLiteRegistration
{
    public class License
    {
        public static readonly License license = new License();

        private License()
        {
        }

        public override string ToString()
        {
            return "not registered";
        }
    }
}

// Stand-in for the Android platform (Mono.Android): java.lang.String; it keeps its text.
namespace Java.Lang
{
    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }
}

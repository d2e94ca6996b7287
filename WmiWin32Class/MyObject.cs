/*
 * Pairs a value with an error text and flag; the second constructor sets all three.
 */
namespace WmiWin32Class
{
    public class MyObject
    {
        public object ob { get; set; }
        public string err { get; set; }
        public bool hasError { get; set; }

        public MyObject() { }
        public MyObject(object ob, string err, bool hasError)
        {
            this.ob = ob;
            this.err = err;
            this.hasError = hasError;
        }

        /// <summary>
        /// Copies references, so ob stays shared with o.
        /// </summary>
        public void clone(MyObject o) {
            this.ob = o.ob;
            this.err = o.err;
            this.hasError = o.hasError;
        }
    }
}

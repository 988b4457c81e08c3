// Stand-in for Mono.Android's Java.Lang types that the app uses.
using System;

namespace Java.Lang
{
    public interface ICharSequence
    {
    }

    public class Object
    {
        readonly string text;

        public Object()
        {
        }

        Object(string text)
        {
            this.text = text;
        }

        public static implicit operator Object(string text)
        {
            return new Object(text);
        }

        public override string ToString()
        {
            return text ?? base.ToString();
        }
    }

    public class Thread : Object
    {
        readonly System.Threading.Thread thread;

        public Thread(Action runnable)
        {
            thread = new System.Threading.Thread(() => runnable());
        }

        public void Start()
        {
            // Runs the action on a managed thread, where Mono.Android starts a Java one.
            thread.Start();
        }
    }
}

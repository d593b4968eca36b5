/*
 * Timer1 starts a 50000 ms timer; when it elapses, a new Publisher reads the machine's diagnostic
 * fault status, and if it is set, raises an event whose Subscriber shows a message box. The timer
 * then stops, so each setup call gives one check. Timer1.myMachine must be set before the timer
 * elapses, since the handler passes it to the Publisher.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.Resources;
namespace CommandCenter
{
    class Subscriber
    {
        string id;
        public Subscriber(string ID, Publisher pub)
        {
            id = ID;
            // Subscribing in the constructor ties each Subscriber to one publisher for its
            // lifetime.
            pub.RaiseCustomEvent += HandleCustomEvent;
        }
        void HandleCustomEvent(object sender, CustomEventArgs e)
        {
            string outputMsg = e.Message;
            MessageBox.Show(id.ToString() + " received this message: " + outputMsg, "Fault Status", MessageBoxButtons.OK);
        }
    }
    public class CustomEventArgs : EventArgs
    {
        public CustomEventArgs(string s)
        {
            message = s;
        }

        private string message;
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
    class Publisher
    {
        private SubArcMachine myMachine = null;
        public event EventHandler<CustomEventArgs> RaiseCustomEvent;

        public void setMachine(SubArcMachine machine)
        {
            myMachine = machine;
        }

        public void DoSomething()
        {
            bool readValue=false;
            readValue = (bool) myMachine.cnx.ReadBooleanAttribute(myMachine.objAO, GARSAREX.ArcLink.Attributes.Diagnostic.eFaultStatus);
            string test= readValue.ToString();
            if (readValue)
            {
                OnRaiseCustomEvent(new CustomEventArgs("myFault"));
            }
        }

        protected virtual void OnRaiseCustomEvent(CustomEventArgs e)
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot leave a null to invoke.
            EventHandler<CustomEventArgs> handler = RaiseCustomEvent;
            if (handler != null)
            {
                // The time is appended only when a handler exists, just before the handlers run.
                e.Message += string.Format(" at {0}", DateTime.Now.ToString());
                handler(this, e);
            }
        }  
    }


    public class Timer1
    {
        /// <summary>
        /// Static so the static Elapsed handler can reach it; all Timer1 instances share it.
        /// </summary>
        public static SubArcMachine myMachine = null;
        private static System.Timers.Timer aTimer = new System.Timers.Timer();
        
        public void setMachine(SubArcMachine machine)
        {
            myMachine = machine;
        }

        public void setup()
        {
            aTimer.Interval = 50000;
            // Removing before adding keeps exactly one handler attached, even when setup is called
            // repeatedly.
            aTimer.Elapsed -= OnTimedEvent;
            aTimer.Elapsed += OnTimedEvent;
            aTimer.Enabled = true;
            aTimer.Start();

        }

        public void StopTimer()
        {
            aTimer.Stop();
        }

        private static void OnTimedEvent(object source, ElapsedEventArgs e)
        {
           
            Publisher pub = new Publisher();
            Subscriber sub1 = new Subscriber("sub1",pub);
            pub.setMachine(myMachine);
            pub.DoSomething();
            // Stopping after the first elapse makes the check run once until setup is called
            // again.
            aTimer.Stop();
        }      

    }
}

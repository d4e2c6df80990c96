// Note: this script has to be on an object with a trigger
using System;
using UnityEngine;

    /// <summary>
    /// Needs an Animation component with clips named "dooropen", "doorclose" and "dooridle".
    /// </summary>
    [Serializable]
    [RequireComponent(typeof(BoxCollider))]
    [RequireComponent(typeof(AudioSource))]
    public class SimpleDoor : MonoBehaviour
    {
        public float timeOpen; //time door will open before closing (if not blocked)
        public AudioClip doorOpenSound; //sound of the door opening
        public AudioClip doorCloseSound; //sound of the door closing

        private bool doorIsOpen; //toggling variable to test if door is open or not
        private float doorTimer; //timing the door
        private bool isBlocked; //toggling variable to test if something is obscuring

        //timer to run door opening and closing
        public virtual void Update()
        {
            if (doorIsOpen && !isBlocked)
            {
                doorTimer += Time.deltaTime;
                if (doorTimer > timeOpen && !isBlocked)
                {
                    ShutDoor();
                    doorTimer = 0;

                    if (doorTimer > timeOpen && isBlocked == true)
                        doorTimer = 0;
                }
            }
        }

        //opens the door if an object enters its trigger zone
        public virtual void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.tag == "Player")
            {
                // Set before opening so Update does not count down while the player is still
                // inside.
                isBlocked = true;
                if (!doorIsOpen)
                {
                    OpenDoor();
                }
            }
        }

        //keeps the door alive as long as the object is still inside the trigger zone  
        public virtual void OnTriggerStay(Collider other)
        {
            if (other.gameObject.tag == "Player" && !doorIsOpen)
            {
                isBlocked = true;
                OpenDoor();

                if (doorIsOpen == true)
                    isBlocked = true;
            }
        }

        //closes the door if outside the trigger zone and the timer has ended
        public virtual void OnTriggerExit(Collider other)
        {
            // Leaving restarts the countdown from zero, so the door shuts timeOpen seconds after
            // the last exit, not after it opened.
            if (other.gameObject.tag == "Player" && isBlocked == true)
            {
                isBlocked = false;
                doorTimer = 0;
            }
        }

        public virtual void OpenDoor()
        {
            GetComponent<AudioSource>().PlayOneShot(doorOpenSound);
            doorIsOpen = true;
            // PlayQueued waits for the current clip to end, so opening never cuts a closing
            // animation short.
            GetComponent<Animation>().PlayQueued("dooropen");
 
        }

        public virtual void ShutDoor()
        {
            GetComponent<AudioSource>().PlayOneShot(doorCloseSound);
            doorIsOpen = false;
            GetComponent<Animation>().PlayQueued("doorclose");
            // Queued after closing so the door settles into its idle clip.
            GetComponent<Animation>().PlayQueued("dooridle");
        }

        public virtual void Main()
        {
        }
    }

using UnityEngine;

namespace CharacterSelector.Scripts
{
    public abstract class SingletonBase<T> : MonoBehaviour where T : SingletonBase<T>
    {
        private static T instance;

        //When we open a new level we already have an instance of this object, so it will be destroyed,
        //but in that destroy we set the instance to null and cause problems when we want to come back
        //to this level. To avoid it, this boolean will be used.
        bool persist = false;

        public bool Persist
        {
            get { return persist; }
            protected set { persist = value; }
        }

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType(typeof(T)) as T;
                    if (instance == null)
                    {
                        return null;
                    }
                    else
                    {
                        instance.Init();//We alse want to initialize the object when it is exist in the scene when Instance is called
                    }
                }

                return instance;
            }
        }

        //awake is called when the script instance is being loaded.
        //Generally awake is used to initialize any variables or game state 
        //before the game starts. Awake is called only once during the life
        //time of the script instance.
        void Awake()
        {
            if (instance == null)
            {
                instance = this as T;
                instance.Init();
                if (persist)//if this object is persistent (it will be called when the scene changes), don't destroy on load called
                {
                    DontDestroyOnLoad(gameObject);
                }
            }
        }

        //To make derived objects as initializable from Awake
        protected virtual void Init()
        {

        }

        void OnApplicationQuit()
        {
            //release reference on exit
            instance = null;
        }
    }
}

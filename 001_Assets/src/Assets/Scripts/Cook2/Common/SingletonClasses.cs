/*
 * Three lazily created singleton bases. SingletonWithoutMono builds its instance with new T() on
 * first access. SingletonWithEventDispatch does the same and also forwards listener calls to an
 * EventDispatcher that each instance owns. SingletonWithMono first searches the loaded scene for
 * an existing T component and only creates a new GameObject when none is found.
 */
using UnityEngine;

namespace Cook2
{
   public class SingletonWithoutMono<T> where T : new()
   {
      private static T m_instance;

      public static T Instance
      {
         get
         {
            if (m_instance == null)
            {
               // For a value type, default(T) is never null, so the default value is stored; for a
               // reference type, a new T is constructed.
               m_instance = (default(T) != null) ? default(T) : new T();
            }

            return m_instance;
         }
         // The setter discards its value, so only the getter's lazy creation ever assigns the
         // instance.
         private set
         {

         }
      }
   }

   public class SingletonWithEventDispatch<T> : IEventDispatcher where T : new()
   {
      private static T m_instance;
      private EventDispatcher m_eventDispatcher;

      public SingletonWithEventDispatch()
      {
         // Each instance gets its own dispatcher, and the four methods below only forward to it.
         m_eventDispatcher = new EventDispatcher();
      }

      public static T Instance
      {
         get
         {
            if (m_instance == null)
            {
               m_instance = (default(T) != null) ? default(T) : new T();
            }

            return m_instance;
         }
         private set
         {

         }
      }

      public void AddEventListener(string _event, EventListener _listener)
      {
         m_eventDispatcher.AddEventListener(_event, _listener);
      }
      public void RemoveEventListener(string _event, EventListener _listener)
      {
         m_eventDispatcher.RemoveEventListener(_event, _listener);
      }
      public bool HasEventListener(string _event, EventListener _listener)
      {
         return m_eventDispatcher.HasEventListener(_event, _listener);
      }
      public bool DispatchEvent(BaseEvent _event)
      {
         return m_eventDispatcher.DispatchEvent(_event);
      }
   }

   public class SingletonWithMono<T> : MonoBehaviour where T : Component
   {
      private static T m_instance;

      public static T Instance
      {
         get
         {
            // Because T is constrained to Component, this uses Unity's Object equality, so a
            // destroyed instance also counts as null and triggers a new lookup.
            if (m_instance == null)
            {
               m_instance = FindObjectOfType<T>();

               if (m_instance == null)
               {
                  // The new object is named after the full type name of T.
                  GameObject obj = new GameObject();
                  obj.name = typeof(T).ToString();
                  m_instance = obj.AddComponent<T>();
               }

            }
            return m_instance;
         }
      }

   }
}

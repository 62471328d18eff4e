namespace Cook2.Town {
    //==============================================
    // comment : 씬에 붙지 않는 관리자 하나 (EffectManager) : 처음 찾을 때 만든다
    //==============================================
    public abstract class Singleton<T> where T : Singleton<T>, new() {
        private static T s_instance;

        public static T Instance {
            get {
                if (s_instance == null)
                    s_instance = new T ();
                return s_instance;
            }
        }
    }
}

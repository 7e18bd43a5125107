namespace SX2000Data
{
    public class ResMng
    {
        public static System.Resources.ResourceManager Resource = new System.Resources.ResourceManager("SX2000Data.SX2000Data", System.Reflection.Assembly.GetExecutingAssembly());
    }
}

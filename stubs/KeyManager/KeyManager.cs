// Stand-in for the maker's key check (syviRen_Helper.KeyManager), whose rule nothing here shows.
// It is a licence check and stays in force: KeyVerify refuses every key.
namespace syviRen_Helper
{
    public class KeyManager
    {
        public bool KeyVerify(string key)
        {
            return false;
        }
    }
}

namespace Obsalin
{
    public class ObsalinKeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public ObsalinKeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString() => Key;
    }
}

/*
 * Fills a card result from a '&'-separated list of key=value pairs and returns the same instance,
 * so fields whose keys are absent keep their earlier values. Keys must match exactly, including
 * case, and unknown keys and pieces without '=' are skipped. The ExtInfo value holds a nested
 * list: it is run through ApolloStringParser.ReplaceApolloString and split on ','. Each entry is
 * run through it again and read as its own key=value pairs.
 */
using System;
using System.Collections.Generic;
namespace Apollo
{
    public class ApolloCardResult : ApolloStruct<ApolloCardResult>
    {
        public ApolloPlatform platform;

        public ApolloResult result;

        public string drescription;

        public string openId;

        public string cardList;

        public Dictionary<string, string> extInfo;

        public override ApolloCardResult FromString(string src)
        {
            // For example "Platform=1&Result=0&OpenId=abc" sets platform to (ApolloPlatform)1,
            // result to (ApolloResult)0 and openId to "abc".
            string[] pairs = src.Split(new char[]
			{
				'&'
			});
            for (int i = 0; i < pairs.Length; i++)
            {
                string[] pair = pairs[i].Split(new char[]
				{
					'='
				});
                // Only the text between the first and any second '=' is kept, so "Desc=a=b" stores
                // "a".
                if (pair.Length > 1)
                {
                    if (pair[0].CompareTo("Platform") == 0)
                    {
                        // int.Parse throws on text that is not an integer, which ends the parse
                        // and leaves the fields set so far in place.
                        this.platform = (ApolloPlatform)int.Parse(pair[1]);
                    }
                    else if (pair[0].CompareTo("Result") == 0)
                    {
                        this.result = (ApolloResult)int.Parse(pair[1]);
                    }
                    else if (pair[0].CompareTo("Desc") == 0)
                    {
                        this.drescription = pair[1];
                    }
                    else if (pair[0].CompareTo("OpenId") == 0)
                    {
                        this.openId = pair[1];
                    }
                    else if (pair[0].CompareTo("CardList") == 0)
                    {
                        this.cardList = pair[1];
                    }
                    else if (pair[0].CompareTo("ExtInfo") == 0)
                    {
                        // A new dictionary replaces any earlier one each time ExtInfo appears, and
                        // an empty ExtInfo value leaves it empty.
                        this.extInfo = new Dictionary<string, string>();
                        if (!string.IsNullOrEmpty(pair[1]))
                        {
                            string extInfoText = ApolloStringParser.ReplaceApolloString(pair[1]);
                            string[] entries = extInfoText.Split(new char[]
							{
								','
							});
                            for (int j = 0; j < entries.Length; j++)
                            {
                                string entryText = ApolloStringParser.ReplaceApolloString(entries[j]);
                                string[] entryFields = entryText.Split(new char[]
								{
									'&'
								});
                                // An entry with no key or no value part contributes an empty
                                // string for that part.
                                string key = string.Empty;
                                string value = string.Empty;
                                for (int k = 0; k < entryFields.Length; k++)
                                {
                                    string[] entryPair = entryFields[k].Split(new char[]
									{
										'='
									});
                                    if (entryPair.Length > 1)
                                    {
                                        if (entryPair[0].CompareTo("key") == 0)
                                        {
                                            key = entryPair[1];
                                        }
                                        else if (entryPair[0].CompareTo("value") == 0)
                                        {
                                            value = entryPair[1];
                                        }
                                    }
                                }
                                // Dictionary.Add throws on a repeated key, and that includes two
                                // entries that both have no key.
                                this.extInfo.Add(key, value);
                            }
                        }
                    }
                }
            }
            return this;
        }
    }
}

/*
 * Fills a location from a '&'-separated list of key=value pairs and returns the same instance, so
 * absent keys leave earlier values. Keys must match exactly, including case.
 */
using System;
namespace Apollo
{
    public class ApolloLocation : ApolloStruct<ApolloLocation>
    {
        public ApolloResult Result
        {
            get;
            set;
        }

        public string Desc
        {
            get;
            set;
        }

        public double Longitude
        {
            get;
            set;
        }

        public double Latitude
        {
            get;
            set;
        }

        public override ApolloLocation FromString(string src)
        {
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
                // Pieces without '=' are skipped, and only the text between the first and any
                // second '=' is kept.
                if (pair.Length > 1)
                {
                    if (pair[0].CompareTo("Result") == 0)
                    {
                        this.Result = (ApolloResult)int.Parse(pair[1]);
                    }
                    else if (pair[0].CompareTo("Desc") == 0)
                    {
                        this.Desc = pair[1];
                    }
                    else if (pair[0].CompareTo("longitude") == 0)
                    {
                        // The coordinate keys are lower-case, unlike Result and Desc. double.Parse
                        // follows the current culture's number format and throws on text it cannot
                        // read.
                        this.Longitude = double.Parse(pair[1]);
                    }
                    else if (pair[0].CompareTo("latitude") == 0)
                    {
                        this.Latitude = double.Parse(pair[1]);
                    }
                }
            }
            return this;
        }
    }
}

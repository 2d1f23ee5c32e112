using System;
using System.Collections.Generic;
using System.Linq;

namespace CreateData
{
    public class ConfigInfo
    {
        /// <summary>
        /// 내가 설정할수 있는 통신 주소
        /// Numbers, _ModelName, _ModelNumber, _SoftVersion 등 설정할 때는 _Address에 있는지 부터 확인 한 후에 넣어주기
        /// </summary>
        private List<ushort> _Address;

        /// <summary>
        /// key : 통신 주소, value : 통신 주소에 할당된 장치 Number
        /// Numbers에 값을 넣어줄 때 이미 key가 있으면 value가 갱신됨, 이미 value가 있으면 key를 삭제 후 value와 key를 넣어줌
        /// </summary>
        public Dictionary<ushort, int> Numbers;

        /// <summary>
        /// key : 통신 주소, value : 통신 주소에 할당된 장치 ModelName
        /// </summary>
        public Dictionary<ushort, string> _ModelName { get; private set; }

        /// <summary>
        /// key : 통신 주소, value : 통신 주소에 할당된 장치 ModelNumber
        /// </summary>
        public Dictionary<ushort, string> _ModelNumber { get; private set; }

        /// <summary>
        /// key : 통신 주소, value : 통신 주소에 할당된 장치 SoftVersion
        /// </summary>
        public Dictionary<ushort, uint> _SoftVersion { get; set; }

        public ConfigInfo()
        {
            _Address = new List<ushort>();
            Numbers = new Dictionary<ushort, int>();
            _ModelName = new Dictionary<ushort, string>();
            _ModelNumber = new Dictionary<ushort, string>();
            _SoftVersion = new Dictionary<ushort, uint>();
        }

        /// <summary>
        /// 새로운 통신 주소를 넣어줄 때 사용하는 함수
        /// </summary>
        /// <param name="address"></param>
        public void setAddress(ushort address)
        {
            // Skips duplicates so each address appears only once, in the order it was first added.
            if (!_Address.Contains(address))
            {
                _Address.Add(address);
            }
        }

        /// <summary>
        /// _Address를 가져오는 함수
        /// </summary>
        /// <returns></returns>
        public List<ushort> getAddress()
        {
            // Returns the list itself, not a copy, so any change the caller makes also changes
            // _Address.
            return _Address;
        }

        /// <summary>
        /// Numbers에 값을 넣어줄 때 사용하는 함수
        /// key : 통신 주소, value : 통신 주소에 할당된 장치 Number
        /// Numbers에 값을 넣어줄 때 이미 key가 있으면 value가 갱신됨, 이미 value가 있으면 key를 삭제 후 value와 key를 넣어줌
        /// </summary>
        /// <param name="address"></param>
        /// <param name="no"></param>
        public void setNo(ushort address, int no)
        {
            // Keeps Numbers one-to-one: a device number belongs to at most one address. For
            // example, {1:5} followed by setNo(2, 5) leaves {2:5}. The ContainsValue check skips
            // copying the keys when the number is not in use yet.
            if (Numbers.ContainsValue(no))
            {
                // Iterate over a copied key list, because removing entries from a Dictionary while
                // enumerating its Keys throws InvalidOperationException.
                foreach (ushort i in Numbers.Keys.ToList())
                {
                    if (Numbers[i] == no)
                    {
                        Numbers.Remove(i);
                    }
                }
            }
            // Adds the address or overwrites its old number, so setNo(1, 7) on {1:5} gives {1:7}.
            Numbers[address] = no;
        }

        /// <summary>
        /// Numbers를 가져오는 함수
        /// key : 통신 주소, value : 통신 주소에 할당된 장치 Number
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int getNo(ushort address)
        {
            // The indexer throws KeyNotFoundException if no number was set for this address. The
            // other getters behave the same way.
            return Numbers[address];
        }

        /// <summary>
        /// _ModelName에 값을 넣어줄 때 사용하는 함수
        /// </summary>
        /// <param name="address"></param>
        /// <param name="modelName"></param>
        public void setModelName(ushort address, string modelName)
        {
            _ModelName[address] = modelName;
        }

        /// <summary>
        /// _ModelName를 가져올 때 사용하는 함수
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public String getModelName(ushort address)
        {
            return _ModelName[address];
        }

        /// <summary>
        /// _ModelNumber에 값을 넣어줄 때 사용하는 함수
        /// </summary>
        /// <param name="address"></param>
        /// <param name="modelNumber"></param>
        public void setModelNumber(ushort address, string modelNumber)
        {
            _ModelNumber[address] = modelNumber;
        }

        /// <summary>
        /// _ModelNumber를 가져올 때 사용하는 함수
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public String getModelNumber(ushort address)
        {
            return _ModelNumber[address];
        }

        /// <summary>
        /// _SoftVersion에 값을 넣어줄 때 사용하는 함수
        /// </summary>
        /// <param name="address"></param>
        /// <param name="softVersion"></param>
        public void setSoftVersion(ushort address, uint softVersion)
        {
            _SoftVersion[address] = softVersion;
        }

        /// <summary>
        /// _SoftVersion를 가져오는 함수
        /// </summary>
        /// <returns></returns>
        /// <param name="address"></param>
        public uint getSoftVersion(ushort address)
        {
            return _SoftVersion[address];
        }
    }
}

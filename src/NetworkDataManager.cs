using Com.Proto;
using UnityEngine;
using vm;

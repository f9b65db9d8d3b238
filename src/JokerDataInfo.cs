using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TsGameCore;
using vm;

/*
 * Runs a beam hazard each time it is enabled: it fades in with its collider off, switches the
 * collider on for `lifespan` seconds, fades out, then deactivates itself. `OnDisable` zeroes the
 * alpha so the next enable fades in from transparent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Welteria.SpaceEvader
{
    public class Beam : MonoBehaviour
    {
        [SerializeField]
        private float lifespan = 1.0f;
        [SerializeField]
        private float size = 5f;
        [SerializeField]
        private float chargeDelay = 1.0f;
        [SerializeField]
        private float deathDelay = 0.5f;
        [SerializeField]
        private Collider boxCollider;
        private Renderer render;
        private Color originalColor;
        private MaterialPropertyBlock propertyBlock;

        private void Awake()
        {
            render = GetComponent<Renderer>();
            originalColor = render.material.color;
            propertyBlock = new MaterialPropertyBlock();
            // Only the x scale is replaced by `size`; y and z keep their prefab values.
            transform.localScale = new Vector3(size, transform.localScale.y, transform.localScale.z);
        }

        private void OnEnable()
        {
            // The collider stays off through the charge fade, so the beam cannot hit until fully
            // shown.
            boxCollider.enabled = false;
            StartCoroutine(Setup());
        }

        private void OnDisable()
        {
            originalColor.a = 0f;
            render.material.color = originalColor;
        }

        private IEnumerator Setup()
        {
            yield return StartCoroutine(Fade(1f, chargeDelay));
            boxCollider.enabled = true;
            yield return new WaitForSeconds(lifespan);
            yield return StartCoroutine(Fade(0f, deathDelay));
            boxCollider.enabled = false;
            gameObject.SetActive(false);
        }

        private IEnumerator Fade(float _value, float _time)
        {
            // Reading the start alpha once gives `Lerp` a fixed origin instead of compounding each
            // frame.
            float _alpha = render.material.color.a;
            // `t` steps by `deltaTime / _time`, so a 0.5-second fade at 60 fps takes about 30
            // frames.
            for (float t = 0.0f; t < 1.0f; t += Time.deltaTime / _time)
            {
                render.material.color = new Color(render.material.color.r, render.material.color.g, render.material.color.b, Mathf.Lerp(_alpha, _value, t));

                yield return null;
            }
        }
    }
}

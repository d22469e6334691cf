# Desde la raíz: arranca el sitio con empleados de hoy y revisa cada página.
import datetime, re, subprocess, sys, tempfile, urllib.parse, urllib.request

subprocess.run(['dotnet', 'build', 'src'], check=True)
hoy = datetime.date.today()
otro = hoy + datetime.timedelta(1)
open('src/obj/filas.sql', 'w').write(f"INSERT INTO Empleados VALUES ('Ana', 'Lopez', 'ana@e.test', '{hoy}', '{otro}'), ('Luis', 'Perez', 'luis@e.test', '{otro}', '{hoy}');")
log = tempfile.TemporaryFile('w+')
sitio = subprocess.Popen(['./start.sh', 'src/obj/filas.sql'], stdout=log, stderr=log)
URL = 'http://127.0.0.1:38534/CapaPresentacion/'
urllib.request.HTTPRedirectHandler.redirect_request = lambda *a: None
resultados = []


def pagina(ruta, html=None, **campos):
    datos = html and urllib.parse.urlencode({**dict(re.findall(r'"(__\w+)" value="([^"]*)"', html)), **campos}).encode()
    try:
        return urllib.request.urlopen(URL + ruta, datos).read().decode()
    except urllib.error.HTTPError as e:
        return (e.headers['Location'] or '').encode('latin-1').decode()


def revisa(nombre, ok):
    resultados.append(bool(ok))
    print('ok' if ok else 'FALLA', nombre)


try:
    subprocess.run(['curl', '-sfo/dev/null', '--retry-connrefused', '--retry', '90', '--retry-delay', '1', URL + 'FormImail.aspx'])
    for aspx, es_hoy, no_hoy, asunto in [('FCump.aspx', 'Ana', 'Luis', 'FELICIDADES POR TU CUMPLEAÑOS'),
                                         ('FAniversarios.aspx', 'Luis', 'Ana', 'FELICITACIONES POR TU ANIVERSARIO')]:
        html = pagina(aspx)
        revisa(aspx + ' lista a quien es hoy', es_hoy in html and no_hoy not in html)
        destino = pagina(aspx, html, __EVENTTARGET='GridView1', __EVENTARGUMENT='Select$0')
        revisa(aspx + ' lleva a FormImail.aspx', destino == 'http://localhost:38534/CapaPresentacion/FormImail.aspx?De=Hola&Asunto=' + asunto)
    html = pagina('FormImail.aspx?De=Hola&Asunto=Felicidades')
    revisa('FormImail.aspx muestra De y Asunto', 'value="Hola"' in html and 'value="Felicidades"' in html)
    enviado = pagina('FormImail.aspx', html, TxtDe='ana@e.test', TxtPara='luis@e.test', TxtAsunto='Felicidades', BtnEnviar='Enviar')
    rechazado = pagina('FormImail.aspx', html, TxtDe='nadie@e.test', TxtPara='luis@e.test', BtnEnviar='Enviar')
    sin_para = pagina('FormImail.aspx', html, TxtDe='ana@e.test', BtnEnviar='Enviar')
    log.seek(0)
    correos = log.read()
    revisa('FormImail.aspx envía con el nombre del empleado', 'enviado' in enviado
           and re.search(r'From: "Ana Lopez" <ana@e.test>.*To: luis@e.test.*Subject: Felicidades', correos, re.S))
    revisa('FormImail.aspx no envía sin remitente empleado ni destinatario',
           'no es un empleado' in rechazado and 'No se pudo' in sin_para and correos.count('MESSAGE FOLLOWS') == 1)
finally:
    sitio.terminate()
    sitio.wait()
print(f'{resultados.count(True)} passed, {resultados.count(False)} failed')
sys.exit(0 if all(resultados) else 1)

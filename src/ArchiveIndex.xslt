<?xml version="1.0" encoding="utf-8"?>
<!-- The HTML view of an archiveIndex: every value under its element's name, in document order. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
	xmlns:a="http://www.sa.dk/xmlns/diark/1.0" exclude-result-prefixes="a">
	<xsl:output method="html" encoding="utf-8" indent="yes"/>
	<xsl:template match="/a:archiveIndex">
		<html>
			<head>
				<title><xsl:value-of select="a:systemName"/></title>
			</head>
			<body>
				<h1><xsl:value-of select="a:systemName"/></h1>
				<table>
					<xsl:for-each select="//*[not(*)]">
						<tr>
							<th><xsl:value-of select="local-name()"/></th>
							<td><xsl:value-of select="."/></td>
						</tr>
					</xsl:for-each>
				</table>
			</body>
		</html>
	</xsl:template>
</xsl:stylesheet>
